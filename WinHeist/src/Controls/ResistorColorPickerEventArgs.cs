/*
 * Carries the index of the chosen color for resistor color picker events.
 */
using System.Windows.Forms;

namespace WinHeist.Controls
{
    public class ResistorColorPickerEventArgs
    {
        public int ColorIndex { get; set; }
        public ResistorColorPickerEventArgs(int index)
        {
            ColorIndex = index;
        }

    }
}
