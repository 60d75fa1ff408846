/*
 * Node kind that adds nothing to EPaperNode.
 */
namespace SelvaRa.TreeHelper
{
    public class StdPaperNode : EPaperNode
    {
    }
}
