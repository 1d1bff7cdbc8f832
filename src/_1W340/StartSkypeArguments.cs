/*
 * Holds a file name, an integer handle and a language string as three unvalidated read-write
 * properties over private fields.
 */
namespace _1W340
{
    public class StartSkypeArguments
    {
        private string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private int handle;

        /// <summary>
        /// Accepts any int, including zero or negative.
        /// </summary>
        public int Handle
        {
            get { return handle; }
            set { handle = value; }
        }

        private string language;

        public string Language
        {
            get { return language; }
            set { language = value; }
        }
    }
}
