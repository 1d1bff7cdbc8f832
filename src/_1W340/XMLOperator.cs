using System;
using System.Data;
using System.IO;

namespace _1W340
{
    /// <summary>
    /// Turns XML text into a DataSet. Each kind of element repeated under the root becomes a
    /// table, in the order they first appear, with one text column per child element.
    /// </summary>
    public class XMLOperator
    {
        private string xml;

        public XMLOperator(string xml)
        {
            this.xml = xml;
        }

        /// <summary>
        /// Reads the XML. dataSetName is the root element's name (for example "Brands"), which
        /// the DataSet takes as its DataSetName.
        /// </summary>
        public DataSet GetDs(string dataSetName)
        {
            DataSet ds = new DataSet(dataSetName);
            ds.ReadXml(new StringReader(xml));
            return ds;
        }
    }
}
