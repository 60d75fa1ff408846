/*
 * EPaperNode variant that also carries a standard paper's Guid and description in two plain
 * get/set properties.
 */
using System;

namespace SelvaRa.TreeHelper
{
    public class SwapPaperNode : EPaperNode
    {
        Guid stdPaperID;
        public Guid StdPaperID
        {
            get { return stdPaperID; }
            set { stdPaperID = value; }
        }
        string stdPaperDescr;
        public string StdPaperDescr
        {
            get { return stdPaperDescr; }
            set { stdPaperDescr = value; }
        }
        public SwapPaperNode() : base() { }
    }
}
