using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.SerialMemory.Tests
{
    /// <summary>
    /// The unit's jobs, through the form and the unit stand-in on a pty (needs LD_PRELOAD of
    /// stubs/modemlines.so, as the README's test command sets it).
    /// </summary>
    public class UnitJobTests
    {
        /// <summary>
        /// Choosing the port in the combo box opens the line and saves it, as the first test shows;
        /// the Connect click then asks the unit for its format code.
        /// </summary>
        static void Connect(FormDriver d, Unit unit)
        {
            d.Get<ComboBox>("cmbSerialPorts").SelectedItem = unit.Port;
            d.Click("buttonConnect");
        }

        /// <summary>
        /// Fills cells from column 1 of the given row, so column 0 keeps its own text; five values
        /// cover columns 1 to 5, which the tests fill as day, hour, minute, second and output.
        /// </summary>
        static void Edit(FormDriver d, int row, params string[] values)
        {
            for (int c = 0; c < values.Length; c++) d.Grid[c + 1, row].Value = values[c];
        }

        /// <summary>
        /// Reads the same five cells, columns 1 to 5, that Edit fills.
        /// </summary>
        static string[] Row(FormDriver d, int row)
        {
            return Enumerable.Range(1, 5).Select(c => d.Cell(c, row)).ToArray();
        }

        [Fact]
        public void ChoosingAPortOpensItAndSavesIt()
        {
            const string missing = "/dev/ttyUSB42";
            // Clears the path first so the link can be made at a name that already existed.
            File.Delete(missing);
            // A link to a target that does not exist gives a port name that can be chosen but not
            // opened.
            FormDriver.symlink("/nonexistent-serial-line", missing);
            try
            {
                using (var unit = new Unit("/dev/ttyUSB41"))
                {
                    FormDriver.Run(d =>
                    {
                        var ports = d.Get<ComboBox>("cmbSerialPorts");
                        ports.SelectedItem = missing;
                        Assert.Equal("No ES-747 found on " + missing + ".", d.Get<Label>("labelInputFormat").Text);
                        // A port that fails to open must not be written to the settings file.
                        Assert.False(File.Exists(FormDriver.SettingsFile));

                        ports.SelectedItem = unit.Port;
                        Assert.True(d.Get<SerialPort>("SerPort").IsOpen);
                        // Only the port that opened is saved, as a single line of text.
                        Assert.Equal(unit.Port, File.ReadAllText(FormDriver.SettingsFile).Trim());
                    });
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no dangling link stays behind.
                File.Delete(missing);
            }
        }

        [Fact]
        public void ClosingTheWindowReleasesThePort()
        {
            using (var unit = new Unit("/dev/ttyUSB40"))
            {
                FormDriver.Run(d =>
                {
                    d.Get<ComboBox>("cmbSerialPorts").SelectedItem = unit.Port;
                    var line = d.Get<SerialPort>("SerPort");
                    Assert.True(line.IsOpen);
                    // Checked before the form disposes its components, which would close it too.
                    bool openAtClose = true;
                    // openAtClose starts as true, so the assertion also fails if FormClosed never
                    // fires.
                    d.Form.FormClosed += (s, e) => openAtClose = line.IsOpen;
                    d.Form.Close();
                    Assert.False(openAtClose);
                });
            }
        }

        [Fact]
        public void ConnectShowsTheFormatAndRelabelsTheColumns()
        {
            // Each entry gives a format code, the label text it should show and the headers of
            // grid columns 1 to 4 joined by bars, where an empty part is a blank header.
            var formats = new[]
            {
                Tuple.Create(16, "6 Digit Code", "|Hour|Minute|Second"),
                Tuple.Create(17, "7 Digit Code", "Day|Hour|Minute|Second"),
                Tuple.Create(18, "4 Digit Timer", "|Minute|Second|"),
                Tuple.Create(19, "5 Digit Timer", "|Minute|Second|Tenths"),
                Tuple.Create(20, "6 Digit Timer", "|Hour|Minute|Second"),
                Tuple.Create(31, "No Time Code Present", "Day|Hour|Minute|Second"),
            };
            foreach (var format in formats)
            {
                using (var unit = new Unit("/dev/ttyUSB43", format.Item1))
                {
                    FormDriver.Run(d =>
                    {
                        // Puts text in row 0 first; the "00" read back later shows that connecting
                        // reset the grid.
                        d.Grid[5, 0].Value = "12";
                        Connect(d, unit);
                        // Exactly one ID request is expected for each connect.
                        Assert.Single(unit.Lines("4 request ID", 1));
                        Assert.Equal(format.Item1, d.Get<byte>("IDCode"));
                        Assert.Equal(format.Item2, d.Get<Label>("labelInputFormat").Text);
                        Assert.Equal(format.Item3, string.Join("|", Enumerable.Range(1, 4).Select(c => d.Grid.Columns[c].HeaderText)));
                        // Set Time is enabled only for code 31, "No Time Code Present".
                        Assert.Equal(format.Item1 == 31, d.Get<Button>("buttonSetTime").Enabled);
                        Assert.Equal("00", d.Cell(5, 0));
                    });
                }
            }
            // A reply of more than one byte: the code is still read.
            using (var unit = new Unit("/dev/ttyUSB50", 17, "tests/split_reply_unit.py"))
            {
                // The split-reply script sends the code inside a longer reply, and the form still
                // picks out 17.
                FormDriver.Run(d =>
                {
                    Connect(d, unit);
                    Assert.Equal(17, d.Get<byte>("IDCode"));
                    Assert.Equal("7 Digit Code", d.Get<Label>("labelInputFormat").Text);
                });
            }
        }

        [Fact]
        public void UnknownFormatCodeIsReportedAsNoUnitWhenTheTimerTicks()
        {
            using (var unit = new Unit("/dev/ttyUSB44", 99))
            {
                FormDriver.Run(d =>
                {
                    Connect(d, unit);
                    // Code 99 is not in the table, so IDCode holds 255 and the label stays empty
                    // until the timer handles it.
                    Assert.Equal(255, d.Get<byte>("IDCode"));
                    var label = d.Get<Label>("labelInputFormat");
                    Assert.Equal("", label.Text);
                    var deadline = DateTime.Now.AddSeconds(5);
                    while (label.Text == "" && DateTime.Now < deadline) Application.DoEvents();
                    Assert.Equal("No ES-747 found on " + unit.Port + ".", label.Text);
                });
            }
        }

        [Fact]
        public void UpdatedEventsComeBackFromTheUnit()
        {
            using (var unit = new Unit("/dev/ttyUSB45"))
            {
                FormDriver.Run(d =>
                {
                    Connect(d, unit);
                    // Row 4 reads day 3, 12:30:45, output 7; row 99 fills the last event.
                    Edit(d, 4, "3", "12", "30", "45", "7");
                    Edit(d, 99, "9", "23", "59", "0", "99");
                    d.Click("buttonUpdateMemory");
                    // Update Memory writes 100 events, one frame each, including the untouched
                    // rows.
                    var frames = unit.Lines("0 set memory", 100);
                    Assert.Equal(100, frames.Count);
                    Assert.Contains("0 set memory: event 4 output 7 day 3 hour 12 minute 30 second 45", frames);

                    // Connecting again clears the grid, so the values checked below come only from
                    // the dump.
                    Connect(d, unit);
                    Assert.Equal("*", d.Cell(1, 4));
                    d.Click("buttonGetMemory");
                    Assert.Single(unit.Lines("3 memory dump", 1));
                    // The day is shown as its number and a name, the output with two digits: 3
                    // becomes "3: Wed" and 7 becomes "07".
                    Assert.Equal(new[] { "3: Wed", "12", "30", "45", "07" }, Row(d, 4));
                    Assert.Equal(new[] { "9: S-S", "23", "59", "00", "99" }, Row(d, 99));
                    // Row 5 was never edited, so it comes back as "*" in each time cell and "00"
                    // output.
                    Assert.Equal(new[] { "*", "*", "*", "*", "00" }, Row(d, 5));
                });
            }
            // A dump that stops short: Get Memory gives up after a second instead of waiting on.
            using (var unit = new Unit("/dev/ttyUSB51", 17, "tests/split_reply_unit.py"))
            {
                FormDriver.Run(d =>
                {
                    Connect(d, unit);
                    var started = DateTime.Now;
                    d.Click("buttonGetMemory");
                    Assert.InRange((DateTime.Now - started).TotalSeconds, 1, 3);
                    Assert.Single(unit.Lines("3 memory dump: sent 100 bytes", 1));
                });
            }
        }

        [Fact]
        public void GetMemoryDropsWhatTheFormatCannotHold()
        {
            foreach (int code in new[] { 16, 18 })
            {
                using (var unit = new Unit("/dev/ttyUSB46", code))
                {
                    FormDriver.Run(d =>
                    {
                        Connect(d, unit);
                        // Written under the rules of code 31, so that the unit holds every field.
                        d.Set("IDCode", (byte)31);
                        Edit(d, 4, "3", "12", "30", "45", "7");
                        // Row 5 has no minute, to check how a missing minute affects the second
                        // for each format.
                        Edit(d, 5, "3", "12", "*", "45", "7");
                        d.Click("buttonUpdateMemory");
                        // Collects the 100 set-memory lines so the dump is asked for only after
                        // the whole write.
                        unit.Lines("0 set memory", 100);

                        d.Click("buttonGetMemory");
                        // EventMemory is indexed like the grid rows, so events[4] is row 4.
                        var events = d.Get<Event[]>("EventMemory");
                        Assert.Equal(255, events[4].Day);
                        Assert.Equal(12, events[4].Hour);
                        Assert.Equal(30, events[4].Minute);
                        // Code 18 keeps the second as 0 when the minute is set, but 255 when the
                        // minute is "*"; code 16 keeps 45 in both.
                        Assert.Equal(code == 18 ? 0 : 45, events[4].Second);
                        Assert.Equal(code == 18 ? 255 : 45, events[5].Second);
                        Assert.Equal(7, events[4].Output);
                    });
                }
            }
        }

        [Fact]
        public void ClearMemoryEmptiesTheUnitOnlyAfterYes()
        {
            using (var unit = new Unit("/dev/ttyUSB47"))
            {
                FormDriver.Run(d =>
                {
                    Connect(d, unit);
                    Edit(d, 4, "3", "12", "30", "45", "7");
                    d.Click("buttonUpdateMemory");
                    unit.Lines("0 set memory", 100);

                    // AnswerDialog returns the dialog's text; after No, no further frames may
                    // reach the unit.
                    Assert.Equal("Clear Memory?", d.AnswerDialog(DialogResult.No, () => d.Click("buttonClearMemory")));
                    d.Click("buttonGetMemory");
                    // The count stays at 100, the frames from the earlier update.
                    Assert.Equal(100, unit.Lines("0 set memory", 100).Count);
                    Assert.Equal(new[] { "3: Wed", "12", "30", "45", "07" }, Row(d, 4));

                    d.AnswerDialog(DialogResult.Yes, () => d.Click("buttonClearMemory"));
                    Assert.Equal(new[] { "*", "*", "*", "*", "00" }, Row(d, 4));
                    // Frames after the first 100 come from the clear, which writes every field as
                    // 255 and output 0.
                    var frames = unit.Lines("0 set memory", 200);
                    Assert.Contains("0 set memory: event 4 output 0 day 255 hour 255 minute 255 second 255", frames.Skip(100));
                    d.Click("buttonGetMemory");
                    // The dump after clearing confirms that the unit itself holds the empty event.
                    Assert.Equal(new[] { "*", "*", "*", "*", "00" }, Row(d, 4));
                });
            }
        }

        [Fact]
        public void ManualOutputSwitchesOneOutputOrAll()
        {
            using (var unit = new Unit("/dev/ttyUSB48"))
            {
                FormDriver.Run(d =>
                {
                    Connect(d, unit);
                    d.Get<TabControl>("tabControl1").SelectedIndex = 1;
                    d.Get<ComboBox>("comboBoxManualSelect").SelectedIndex = 42;
                    d.Click("buttonManualOutput");
                    // A selection below 100 switches just that one output.
                    Assert.Equal(new[] { "1 manual output: 42" }, unit.Lines("1 manual output", 1));

                    // Index 100 is past the single outputs and switches all of them: outputs 0 to
                    // 99 are sent one frame each, after the earlier frame for 42.
                    d.Get<ComboBox>("comboBoxManualSelect").SelectedIndex = 100;
                    d.Click("buttonManualOutput");
                    var frames = unit.Lines("1 manual output", 101).Skip(1);
                    Assert.Equal(Enumerable.Range(0, 100).Select(i => "1 manual output: " + i), frames);
                });
            }
        }

        [Fact]
        public void SetTimeSendsTheChosenDayAndTime()
        {
            using (var unit = new Unit("/dev/ttyUSB49"))
            {
                FormDriver.Run(d =>
                {
                    Connect(d, unit);
                    d.Get<TabControl>("tabControl1").SelectedIndex = 1;
                    // Day index 2 is sent as day 3, one above its index, while the hour, minute
                    // and second indexes are sent as they are.
                    d.Get<ComboBox>("comboBoxDay").SelectedIndex = 2;
                    d.Get<ComboBox>("comboBoxHour").SelectedIndex = 13;
                    d.Get<ComboBox>("comboBoxMinute").SelectedIndex = 45;
                    d.Get<ComboBox>("comboBoxSecond").SelectedIndex = 30;
                    d.Click("buttonSetTime");
                    Assert.Equal(new[] { "2 set time: day 3 hour 13 minute 45 second 30" }, unit.Lines("2 set time", 1));
                });
            }
        }
    }
}
