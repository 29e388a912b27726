// Stand-in for the TX Text Control library: the enumerations 007 uses. The string formats carry
// the values that 007's WordProcessingControl.TextFormats is cast across (PlainText 16, RTF 8, HTML 4).
using System;

namespace TXTextControl
{
    public enum StringStreamType
    {
        HTMLFormat = 4,
        RichTextFormat = 8,
        PlainText = 16
    }

    public enum StreamType
    {
        RTFFormat = 8
    }

    [Flags]
    public enum AppendSettings
    {
        None = 0,
        NoUndo = 1,
        AutoParagraph = 2
    }

    [Flags]
    public enum FindOptions
    {
        None = 0,
        MatchCase = 1
    }

    public enum EditMode
    {
        Edit,
        ReadAndSelect,
        ReadOnly
    }

    public enum FontUnderlineStyle
    {
        None,
        Single
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Justify
    }

    public enum ListType
    {
        None,
        Bullet,
        Numbered
    }

    public enum RulerBarAlignment
    {
        Top,
        Right
    }
}
