// Stand-in for the Word host's enumerations (Microsoft.Office.Interop.Word), values as in Word.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Each enum holds only some of the members of Word's enumeration of the same name, so a member
    /// that is not listed here does not exist in this stub.
    /// </summary>
    public enum WdFindWrap { wdFindStop = 0, wdFindContinue = 1, wdFindAsk = 2 }
    public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1, wdReplaceAll = 2 }
    public enum WdColor { wdColorAutomatic = -16777216, wdColorBlack = 0, wdColorRed = 255, wdColorBlue = 16711680, wdColorLightBlue = 16737843, wdColorWhite = 16777215 }
    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1, wdUnderlineDouble = 3 }
    public enum WdInformation { wdHorizontalPositionRelativeToPage = 5, wdWithInTable = 12 }
    public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }
    public enum WdBreakType { wdPageBreak = 7 }
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatRTF = 6, wdFormatHTML = 8, wdFormatWebArchive = 9 }
    public enum WdOpenFormat { wdOpenFormatAuto = 0 }
    public enum WdAutoFitBehavior { wdAutoFitFixed = 0, wdAutoFitContent = 1, wdAutoFitWindow = 2 }
    public enum WdDefaultTableBehavior { wdWord8TableBehavior = 0, wdWord9TableBehavior = 1 }
    public enum WdDefaultListBehavior { wdWord10ListBehavior = 2 }
    public enum WdCharacterWidth { wdWidthFullWidth = 7 }
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphJustify = 3 }
    public enum WdLineEndingType { wdCRLF = 0 }
    public enum WdWordDialog { wdDialogFormatDefineStyleFont = 181 }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalCenter = 1 }
    public enum WdTableFieldSeparator { wdSeparateByTabs = 1 }
}
