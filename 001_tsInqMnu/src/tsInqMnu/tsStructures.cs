using System;
using System.Runtime.InteropServices;

namespace Sage.Business.Reporting
{
    /// <summary>
    /// binary data type structure.  How do you handle strings - as char, byte or string?
    /// </summary>
    /// 
    [ComVisible(false)]
    public abstract class binary_data_struct
    {
        protected binary_data_struct()
        {
        }

        /// <summary>
        /// Copies bytes as chars up to the first zero, then pads with spaces, so the zero itself
        /// becomes a space. For example, "ABC" followed by a zero in a 31-char field gives "ABC"
        /// and 28 spaces. The whole field must lie inside data even when the text ends early, or
        /// this throws.
        /// </summary>
        public static char[] BytesToChars(byte[] data, int offset, int iNumChars)
        {
            if (data.Length < offset + iNumChars)
                throw new Exception("BytesTochars: accessing data outside buffer array", null);

            char[] ret = new char[iNumChars];

            int i;
            for (i = 0; i < iNumChars; i++)
            {
                // Convert.ToChar gives the char with the same code as the byte, so bytes above 127
                // become Latin-1 characters.
                ret[i] = Convert.ToChar(data[offset + i]);
                if (ret[i] == 0)
                    break;
            }

            // fill the rest of the charr array with the remainder of the spaces
            for (int j = i; j < iNumChars; j++)
                ret[j] = ' ';


            return ret;
        }

        private void WriteInt(byte[] data, int offset, int value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            System.Buffer.BlockCopy(bytes, 0, data, offset, bytes.Length);
        }
    }

    /// <summary>
    /// hdr_def structure;  defines the file 'header' of an TS_INQ/MNU file.
    /// 
    /// </summary>
    [ComVisible(false)]
    internal class hdr_def : binary_data_struct
    {
        // global dimensions and constants
        private const int INQ_VER_SIZE = 5;					// buffer size of version attribute				
        private const int STD_APPL_NAME_SIZE = 20;
        private const int STD_APPL_VERSION_SIZE = 5;
        private const int STD_REGISTRATION_NAME_SIZE = 30;
        private const int INQ_NAME_SIZE = 30;


        // attributes
        public char[] version;			//char[INQ_VER_SIZE + 1];	/* Inquiry/Multi Currency version */
        private char[] application_name;	//char[31];   /* application name (cid.a_appl) */
        private char[] application_version; //char[8];   /* appl version (cid.a_ver) */
        private char[] registration_name;	//char[STD_REGISTRATION_NAME_SIZE+1];   /* registration name (cid.a_reg) */
        private char[] char_slop; //char[INQ_NAME_SIZE+1];	/* extra space for future expansion */
        private char pack_slop;			/* Reserved */
        /// <summary>
        /// Number of 356-byte report directory entries that follow the header.
        /// </summary>
        public short num_designs;        /* number of entries in directory */
        private short num_views;			// *number of views*
        /// <summary>
        /// Declared long, but each of these three is stored as 4 bytes and read with ToInt32.
        /// </summary>
        private long design_start_byte;		/* offset of design directory portion of file */
        private long view_start_byte;		/* offset of views portion of file (-1 currently) */
        private long total_view_bytes;	// *number of bytes for entire views section(-1 currently)*
        /// <summary>
        /// Any nonzero value is treated as true.
        /// </summary>
        public short read_only; 		/* TRUE if design is not allowed to be modified */
        private short check_code;		/* Bitmask code for report or inquiry file */
        public short processed;			/* TRUE if inquiry has been prepared for view */
        private short[] slop; // [5];				/* Slop for future entries (to simplify port to 16-bit computers) */

        /// <summary>
        ///  convert from an array of bytes to the structure hdr_def.
        ///  Each value in the structure is filled in by calling the
        ///  appropriate BitConvert method
        /// </summary>
        /// 
        public hdr_def(byte[] data)
        {
            // 6 + 31 + 8 + 31 + 31 text bytes and a pack byte make 108. Two shorts reach 112,
            // three 4-byte offsets 124, three shorts 130, and five slop shorts 140, matching
            // ByteSize.
            int idx = 0;
            version = BytesToChars(data, idx, INQ_VER_SIZE + 1);
            idx += INQ_VER_SIZE + 1;
            application_name = BytesToChars(data, idx, 31);
            idx += 31;
            application_version = BytesToChars(data, idx, 8);
            idx += 8;
            registration_name = BytesToChars(data, idx, STD_REGISTRATION_NAME_SIZE + 1);
            idx += STD_REGISTRATION_NAME_SIZE + 1;
            char_slop = BytesToChars(data, idx, INQ_NAME_SIZE + 1);
            idx += INQ_NAME_SIZE + 1;
            pack_slop = Convert.ToChar(data[idx]);
            idx += 1;
            num_designs = BitConverter.ToInt16(data, idx);
            idx += 2;
            num_views = BitConverter.ToInt16(data, idx);
            idx += 2;
            design_start_byte = BitConverter.ToInt32(data, idx);
            idx += 4;
            view_start_byte = BitConverter.ToInt32(data, idx);
            idx += 4;
            total_view_bytes = BitConverter.ToInt32(data, idx);
            idx += 4;
            read_only = BitConverter.ToInt16(data, idx);
            idx += 2;
            check_code = BitConverter.ToInt16(data, idx);
            idx += 2;
            processed = BitConverter.ToInt16(data, idx);
            idx += 2;
            slop = new short[5];
            for (int i = 0; i < 5; i++)
            {
                slop[i] = BitConverter.ToInt16(data, idx);
                idx += 2;
            }
        }

        // return how large this structure is when represented as a stream of bytes
        public static int ByteSize
        {
            // its' type is the same as the function declaration
            get { return 140; }
        }

        public byte[] ToByteArray()
        {
            return new byte[ByteSize];
        }
    }
}
