/*
 * Checks the schedule form's start-up state and event grid through FormDriver: the hundred
 * numbered rows, selection of the port named in the settings file, padding and labelling of
 * accepted edits, warnings for rejected edits, and rows staying tied to their events after
 * sorting. The last test checks that the help page sits beside the built assembly.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace App.SerialMemory.Tests
{
    public class StartAndGridTests
    {
        [Fact]
        public void StartShowsHundredNumberedRowsAndSetTimeDisabled()
        {
            FormDriver.Run(d =>
            {
                Assert.Equal(100, d.Grid.Rows.Count);
                for (int r = 0; r < 100; r++)
                {
                    // Row r shows event r + 1 as three digits, so row 0 reads 001 and row 99 reads
                    // 100; a new form's outputs read 00.
                    Assert.Equal((r + 1).ToString("D3"), d.Cell(0, r));
                    Assert.Equal("00", d.Cell(5, r));
                }
                Assert.False(d.Get<Button>("buttonSetTime").Enabled);
                Assert.Equal(101, d.Get<ComboBox>("comboBoxManualSelect").Items.Count);
            });
        }

        [Fact]
        public void StartSelectsAndOpensThePortNamedInSettings()
        {
            // A link to a missing file is listed as a port, and opening it fails.
            const string port = "/dev/ttyUSB97";
            // Removes a link left by an earlier run, since symlink fails when the path already
            // exists.
            File.Delete(port);
            FormDriver.symlink("/nonexistent-serial-line", port);
            File.WriteAllText(FormDriver.SettingsFile, port + "\n");
            try
            {
                FormDriver.Run(d =>
                {
                    Assert.Equal(port, d.Get<ComboBox>("cmbSerialPorts").SelectedItem);
                    Assert.Equal("No ES-747 found on " + port + ".", d.Get<Label>("labelInputFormat").Text);
                });
            }
            finally
            {
                File.Delete(FormDriver.SettingsFile);
                File.Delete(port);
            }
        }

        [Fact]
        public void GridEditsArePaddedAndDayDigitsLabelled()
        {
            FormDriver.Run(d =>
            {
                foreach (byte code in new byte[] { 17, 31 })
                {
                    // Both ID codes must format alike; each pass ends by setting day and hour back
                    // to *.
                    d.Set("IDCode", code);
                    d.Grid[2, 0].Value = "7";
                    d.Grid[1, 0].Value = "3";
                    d.Grid[5, 0].Value = "4";
                    Assert.Equal("07", d.Cell(2, 0));
                    Assert.Equal("3: Wed", d.Cell(1, 0));
                    Assert.Equal("04", d.Cell(5, 0));
                    d.Grid[1, 0].Value = "*";
                    d.Grid[2, 0].Value = "*";
                }
            });
        }

        [Fact]
        public void RejectedEditWarnsResetsAndLeavesTheNextEditChecked()
        {
            FormDriver.Run(d =>
            {
                d.Set("IDCode", (byte)16);
                // An hour of 24 is rejected with an Invalid Input dialog and the cell goes back to
                // *, while a rejected output goes back to 00.
                string caption = d.AnswerDialog(DialogResult.OK, () => d.Grid[2, 3].Value = "24");
                Assert.Equal("Invalid Input", caption);
                Assert.Equal("*", d.Cell(2, 3));

                caption = d.AnswerDialog(DialogResult.OK, () => d.Grid[5, 3].Value = "100");
                Assert.Equal("Invalid Input", caption);
                Assert.Equal("00", d.Cell(5, 3));

                // The guard set by the reset is used up, so the next edit is padded again.
                d.Grid[3, 3].Value = "5";
                Assert.Equal("05", d.Cell(3, 3));
            });
        }

        [Fact]
        public void SortedGridKeepsRowsMappedToTheirEvents()
        {
            FormDriver.Run(d =>
            {
                var events = d.Get<Event[]>("EventMemory");
                for (int i = 0; i < 100; i++)
                {
                    events[i].Output = (byte)(99 - i);
                    // Hour 255 marks every event empty, and outputs run backwards: event 1 gets
                    // 99, event 100 gets 0.
                    events[i].Hour = 255;
                    events[i].Minute = (byte)(i % 60);
                }
                d.Call("PopulateGrid");
                d.Grid.Sort(d.Grid.Columns[5], ListSortDirection.Ascending);
                // Sorting by output text puts event 100, whose output is 00, in the first row.
                Assert.Equal("100", d.Cell(0, 0));

                for (int i = 0; i < 100; i++) events[i].Second = (byte)(i % 60);
                // Repopulating a sorted grid must write each event into the row bearing its
                // number: a row reading 042 gives n = 41, so it must show output 58 and seconds
                // 41.
                d.Call("PopulateGrid");
                for (int r = 0; r < 100; r++)
                {
                    int n = int.Parse(d.Cell(0, r)) - 1;
                    Assert.Equal((99 - n).ToString("D2"), d.Cell(5, r));
                    Assert.Equal((n % 60).ToString("D2"), d.Cell(4, r));
                }
            });
        }

        [Fact]
        public void HelpPageStandsBesideTheExe()
        {
            // CodeBase gives the assembly's original location even when the test runner
            // shadow-copies it.
            string exeDir = Path.GetDirectoryName(new System.Uri(typeof(EventScheduleForm).Assembly.CodeBase).LocalPath);
            Assert.True(File.Exists(Path.Combine(exeDir, "ES-747 Help.htm")));
        }
    }
}
