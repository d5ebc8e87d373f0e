/*
 * Turns the first cell of an event grid row into a zero-based event index, and opens an HTML help
 * page from the program's folder when the help menu item is clicked. The index comes from matching
 * the cell text against the three-digit labels "001" to "100", so label n gives n minus 1. Text
 * outside that set also yields 0, so it cannot be told apart from "001".
 */
using System;
using System.Windows.Forms;



namespace App.SerialMemory
{
    public partial class EventScheduleForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the text of column 0 of the given row and compares it to fixed labels. The
        /// comparison is exact and ordinal, so "1", "42" or "042 " with a trailing space match
        /// nothing. A row index outside the grid makes Rows throw, and a cell whose Value is null
        /// throws on ToString before any comparison runs.
        /// </summary>
        int GetEventNumber(int row)
        {
            string data = "";
            data = EventGrid.Rows[row].Cells[0].Value.ToString();
            // Each check maps a zero-padded label to its number minus one. For example, "042"
            // skips the first 41 checks and returns 41, and "100" is the last label that matches,
            // giving 99.
            if (data == "001") return 0;
            if (data == "002") return 1;
            if (data == "003") return 2;
            if (data == "004") return 3;
            if (data == "005") return 4;
            if (data == "006") return 5;
            if (data == "007") return 6;
            if (data == "008") return 7;
            if (data == "009") return 8;
            if (data == "010") return 9;
            if (data == "011") return 10;
            if (data == "012") return 11;
            if (data == "013") return 12;
            if (data == "014") return 13;
            if (data == "015") return 14;
            if (data == "016") return 15;
            if (data == "017") return 16;
            if (data == "018") return 17;
            if (data == "019") return 18;
            if (data == "020") return 19;
            if (data == "021") return 20;
            if (data == "022") return 21;
            if (data == "023") return 22;
            if (data == "024") return 23;
            if (data == "025") return 24;
            if (data == "026") return 25;
            if (data == "027") return 26;
            if (data == "028") return 27;
            if (data == "029") return 28;
            if (data == "030") return 29;
            if (data == "031") return 30;
            if (data == "032") return 31;
            if (data == "033") return 32;
            if (data == "034") return 33;
            if (data == "035") return 34;
            if (data == "036") return 35;
            if (data == "037") return 36;
            if (data == "038") return 37;
            if (data == "039") return 38;
            if (data == "040") return 39;
            if (data == "041") return 40;
            if (data == "042") return 41;
            if (data == "043") return 42;
            if (data == "044") return 43;
            if (data == "045") return 44;
            if (data == "046") return 45;
            if (data == "047") return 46;
            if (data == "048") return 47;
            if (data == "049") return 48;
            if (data == "050") return 49;
            if (data == "051") return 50;
            if (data == "052") return 51;
            if (data == "053") return 52;
            if (data == "054") return 53;
            if (data == "055") return 54;
            if (data == "056") return 55;
            if (data == "057") return 56;
            if (data == "058") return 57;
            if (data == "059") return 58;
            if (data == "060") return 59;
            if (data == "061") return 60;
            if (data == "062") return 61;
            if (data == "063") return 62;
            if (data == "064") return 63;
            if (data == "065") return 64;
            if (data == "066") return 65;
            if (data == "067") return 66;
            if (data == "068") return 67;
            if (data == "069") return 68;
            if (data == "070") return 69;
            if (data == "071") return 70;
            if (data == "072") return 71;
            if (data == "073") return 72;
            if (data == "074") return 73;
            if (data == "075") return 74;
            if (data == "076") return 75;
            if (data == "077") return 76;
            if (data == "078") return 77;
            if (data == "079") return 78;
            if (data == "080") return 79;
            if (data == "081") return 80;
            if (data == "082") return 81;
            if (data == "083") return 82;
            if (data == "084") return 83;
            if (data == "085") return 84;
            if (data == "086") return 85;
            if (data == "087") return 86;
            if (data == "088") return 87;
            if (data == "089") return 88;
            if (data == "090") return 89;
            if (data == "091") return 90;
            if (data == "092") return 91;
            if (data == "093") return 92;
            if (data == "094") return 93;
            if (data == "095") return 94;
            if (data == "096") return 95;
            if (data == "097") return 96;
            if (data == "098") return 97;
            if (data == "099") return 98;
            if (data == "100") return 99;
            // This is the fallback for any text not listed above, such as "000", "101" or an empty
            // string. It returns the same 0 as "001", so callers get a valid-looking first index
            // rather than an error.
            return 0;
        }

        /// <summary>
        /// Handles the help menu click by opening a help page that sits next to the executable. It
        /// returns after showing either the page or a message box.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Help.ShowHelp(this, "file://" +
                     Application.StartupPath + "\\ES-747 Help.htm");
            }
            catch (ArgumentException)
            {
                // Only an ArgumentException from ShowHelp leads to this message. Any other
                // exception type is not caught here and passes up to the caller.
                MessageBox.Show("Help file not found.");
            }
        }
    }
}
