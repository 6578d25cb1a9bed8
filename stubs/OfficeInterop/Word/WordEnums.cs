// Stand-in for Microsoft.Office.Interop.Word: the enumerations the product uses.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Each enumeration here holds only the members listed, with Word's numeric values, whereas
    /// Word's own enumerations have many more members.
    /// </summary>
    public enum WdNewDocumentType { wdNewBlankDocument = 0 }
    public enum WdSaveFormat { wdFormatDocument = 0 }
    public enum WdLineEndingType { wdCRLF = 0 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdPromptToSaveChanges = -2, wdSaveChanges = -1 }
    public enum WdOriginalFormat { wdOriginalDocumentFormat = 1 }
    public enum WdExportFormat { wdExportFormatPDF = 17 }
    public enum WdExportOptimizeFor { wdExportOptimizeForPrint = 0 }
    public enum WdExportRange { wdExportAllDocument = 0 }
    public enum WdExportItem { wdExportDocumentContent = 0 }
    public enum WdExportCreateBookmarks { wdExportCreateWordBookmarks = 2 }
    public enum WdPaperSize { wdPaperA4 = 7 }
    public enum WdLayoutMode { wdLayoutModeDefault = 0, wdLayoutModeLineGrid = 2 }
    public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }
    public enum WdColorIndex { wdAuto = 0, wdGray25 = 16 }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalTop = 0, wdCellAlignVerticalCenter = 1 }
    public enum WdPreferredWidthType { wdPreferredWidthAuto = 1, wdPreferredWidthPercent = 2 }
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2 }
    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1 }
    /// <summary>Values are BGR like Word's (0x00BBGGRR).</summary>
    public enum WdColor
    {
        wdColorBlack = 0,
        wdColorWhite = 16777215,
        wdColorRed = 255,
        wdColorGreen = 32768,
        wdColorBlue = 16711680,
        wdColorYellow = 65535,
        wdColorOrange = 26367,
        wdColorGray25 = 12632256
    }
}
