/*
 * Tree node kind with no members beyond those of BaseNode.
 */
namespace SelvaRa.TreeHelper
{
    public class ExamNode : BaseNode
    {
    }
}
