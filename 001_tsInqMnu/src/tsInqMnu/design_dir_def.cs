using System;
using System.Runtime.InteropServices;

namespace Sage.Business.Reporting
{
    /// <summary>
    /// design_dir_def.  This is the 'equivalent' structure of DESIGN_DIR in 'tsAppUtil.mac.  
    /// It MUST BE kept in sync with DESIGN_DIR.
    /// 
    /// </summary>
    [ComVisible(false)]
    internal class design_dir_def : binary_data_struct
    {
        private const int INQ_NAME_SIZE		= 30;   /* Size of a standard inquiry name */
        private const int SEC_OPER_SIZE		= 8;    /* Size of ASCII operation ID */

        public char[] title; 				/* intended subject of design */
        public char[] sub_menu; 			/* submenu to place design in */
        public char[] bitmap_text; /* 8.5 - empty text for bitmap file */ 
        public char pack_slop;			/* slop required to pack structure */
        public short accel_pos;			/* reserved */ 
        public short sub_accel_pos;		/* reserved */
        public ushort generation;           /* revision number, initialized to 0 on save of new layout */ 
        /// <summary>
        /// Declared long, but stored in the file as 4 bytes and read with ToInt32, as is
        /// design_size.
        /// </summary>
        public long design_start;			/* offset to the beginning of the design in the file */ 
        public long design_size;			/* size of the design area in the file (bytes) */ 
        public short no_export;			/* flag to hide design from selection by end user */
        public short ts_original;			/* indicate original item */

        public short report_type;          /* Type of report derived from "rpt" extension (IV & TS) */
        public short default_tool_button;   /* Default tool bar item to associate with this design */


        public short slop3;				/* 4 bytes to pad structure out to proper length */
        public short slop2;
        public short slop1;

        // not implemented - 'C++old version of file has BITMAP * and HBITMAP

        // convert from an array of bytes to the structure design_dir_d
        //  Each value in the structure is filled in by calling the 
        //  appropriate BitConvert method
        // 
        public design_dir_def(byte[] data)
        {
            // Each text field is its size plus one terminator byte. 31 + 31 + 9 + 1 pack byte =
            // 72, three shorts reach 78, two 4-byte offsets 86, and seven shorts 100, matching
            // ByteSize.
            int idx = 0;
            title = BytesToChars(data, idx, INQ_NAME_SIZE + 1);
            idx += INQ_NAME_SIZE + 1;
            sub_menu = BytesToChars(data, idx, INQ_NAME_SIZE + 1);
            idx += INQ_NAME_SIZE + 1;
            bitmap_text = BytesToChars(data, idx, SEC_OPER_SIZE + 1);
            idx += SEC_OPER_SIZE + 1;
            pack_slop = Convert.ToChar(data[idx]);
            idx += 1;
            // BitConverter decodes in the host's byte order.
            accel_pos = BitConverter.ToInt16(data, idx);
            idx += 2;
            sub_accel_pos = BitConverter.ToInt16(data, idx);
            idx += 2;

            generation = BitConverter.ToUInt16(data, idx);
            idx += 2;

            design_start = BitConverter.ToInt32(data, idx);
            idx += 4;
            design_size = BitConverter.ToInt32(data, idx);
            idx += 4;
            no_export = BitConverter.ToInt16(data, idx);
            idx += 2;
            ts_original = BitConverter.ToInt16(data, idx);
            idx += 2;
            report_type = BitConverter.ToInt16(data, idx);
            idx += 2;
            default_tool_button = BitConverter.ToInt16(data, idx);
            idx += 2;
            slop3 = BitConverter.ToInt16(data, idx);
            idx += 2;
            slop2 = BitConverter.ToInt16(data, idx);
            idx += 2;
            slop1 = BitConverter.ToInt16(data, idx);
            idx += 2;

        }

        /// <summary>
        /// Must equal the bytes the constructor consumes. report_dir_def uses it as the offset of
        /// path_name.
        /// </summary>
        public static int ByteSize
        {
            get { return 100; }
        }
    }
}
