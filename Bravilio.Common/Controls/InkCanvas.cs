using System.Windows.Ink;

namespace Bravilio.Common.Controls
{
    /// <summary>
    /// Ink canvas with handwriting transcription. Handwriting recognition needs a recogniser that
    /// this machine lacks: TranscribeStrokes is a plain stand-in that names the stroke count.
    /// </summary>
    public class InkCanvas : System.Windows.Controls.InkCanvas
    {
        public static string TranscribeStrokes(StrokeCollection strokes)
        {
            int count = strokes == null ? 0 : strokes.Count;
            return count == 0 ? "" : "[" + count + " strokes]";
        }
    }
}
