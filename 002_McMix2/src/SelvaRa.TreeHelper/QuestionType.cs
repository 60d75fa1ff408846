/*
 * The three question kinds held in QuestionNode.QuestionType.
 */
namespace SelvaRa.TreeHelper
{
    public enum QuestionType
    {
        qtSingle,
        qtCombo,
        qtChild
    }
}
