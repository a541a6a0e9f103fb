/*
 * Parses one report directory entry: a 100-byte design block followed by a 256-char full path, 356
 * bytes in all.
 */
using System.Runtime.InteropServices;

namespace Sage.Business.Reporting
{
    [ComVisible(false)]
    class report_dir_def : binary_data_struct
    {
        private const int INQ_FILENAME_MAX		= 255;  /* maximum length of full path */ 

        public design_dir_def d_dir;
        public char[] path_name;	/* full path and file name */

        public report_dir_def(byte[] data)
        {
            d_dir = new design_dir_def(data);
            // The path begins right after the design block, and BytesToChars throws if the buffer
            // holds fewer than 356 bytes.
            int idx = design_dir_def.ByteSize;
            path_name = BytesToChars(data, idx, INQ_FILENAME_MAX + 1);

        }

        public static int ByteSize
        {
            get { return design_dir_def.ByteSize + INQ_FILENAME_MAX + 1; }
        }
    }

}
