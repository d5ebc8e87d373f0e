/*
 * Talks to a scheduling unit over a serial port from this form: it opens and configures the port,
 * frames outgoing commands, and reads replies by polling on the calling thread. A connect or
 * get-memory click sends an ID request. ReadSettingsFromUnit then feeds incoming bytes to
 * ProcessReceivedBytes until a format code sets IDCode and relabels the grid columns. A memory
 * dump is gathered by ReadMemoryFromUnit and ProcessMemoryBytes into ReceiveBuffer and unpacked by
 * ParseMemory into the 100 EventMemory entries. Writes go the other way, as SendCommand frames.
 * The methods share IDCode (255 when no unit answers), ReceiveBuffer with ReceivePtr, the
 * ReadingSettings and ReadingMemory loop flags, and Loading, which the port combo handler checks
 * and which is held true while the grid is filled.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;

namespace App.SerialMemory
{
    public partial class EventScheduleForm : Form
    {
        /// <summary>
        /// Returns true only when the named port was opened and configured. Every listed exception
        /// becomes false, so the caller learns nothing about which step failed.
        /// </summary>
        public Boolean OpenPort(String PortName)
        {
            // The first block only selects the port. An invalid or null name is rejected here,
            // before any attempt to open it.
            try
            {
                // Ensure port isn't already opened:
                if (SerPort.IsOpen)
                    SerPort.Close();
                // PortName can only be set while the port is closed, which is why any open port is
                // closed first.
                SerPort.PortName = PortName;
            }
            catch (ArgumentNullException) { return false; }
            catch (ArgumentException) { return false; }
            catch (InvalidOperationException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
            // Opening is a separate block so that its own failures, such as a port in use or
            // missing hardware, also map to false.
            try
            {
                // Open port for reading and writing
                SerPort.Open();
                // The line settings are applied after Open succeeds. SerialPort accepts these
                // changes on an open port.
                InitializeSerialPort();
                // Bytes that arrived before the port was configured are dropped, so the first
                // reply read belongs to a request sent from here on.
                SerPort.DiscardInBuffer();
            }
            catch (IOException) { return false; }
            catch (InvalidOperationException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
            // At this point the port is open at 9600 8N1 with an empty input buffer.
            return true; // successfully connected
        }

        /// <summary>
        /// Builds one frame as the data bytes, then the command byte, then a 250 terminator, and
        /// writes it. For example, a 4-byte payload gives a 6-byte frame: data[0..3], Command, 250.
        /// With DataLength 0 and null Data the frame is just Command, 250. The frame is copied into
        /// a fresh array, so callers may reuse their Data buffer between calls.
        /// </summary>
        public void SendCommand(Byte Command, Byte[] Data, Int32 DataLength)
        {
            // The two extra bytes are the command and the terminator. DataLength must not exceed
            // Data.Length, or Array.Copy throws.
            Int32 len = DataLength + 2;
            // A buffer long enough for the data, the command and the terminator:
            Byte[] arr = new Byte[len];

            // Skipping the copy when there is no payload lets callers pass null for Data.
            if (DataLength > 0)
            {
                // Place the data in the buffer
                Array.Copy(Data, 0, arr, 0, DataLength);
            }

            // Set the command
            arr[len - 2] = Command;
            // Set the frame terminator
            arr[len - 1] = 250;

            // Write the frame to the port
            try { SerPort.DiscardInBuffer();  }
            catch (IOException) { return; }
            catch (InvalidOperationException) { return; }
            // Any pending input was discarded just above, so whatever is read after this write is
            // a reply to this frame. If that discard fails, the frame is not sent at all.
            try
            {
                // Write failures are swallowed and the method returns normally, so callers get no
                // signal that the unit never received the frame.
                SerPort.Write(arr, 0, len);
            }
            catch (ArgumentNullException) { /*ignore and keep going*/ }
            catch (InvalidOperationException) { /*ignore and keep going*/ }
            catch (ArgumentOutOfRangeException) { /*ignore and keep going*/ }
            catch (ArgumentException) { /*ignore and keep going*/ }
            catch (UnauthorizedAccessException) { /*ignore and keep going*/ }
        }

        /// <summary>
        /// Safe to call whether or not the port was ever opened.
        /// </summary>
        public void CloseSerialPort()
        {
            if (SerPort.IsOpen) SerPort.Close();
        }

        /// <summary>
        /// Releases the port when the form closes so that the port name is free for other programs.
        /// </summary>
        private void EventScheduleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Same close path as CloseSerialPort.
            CloseSerialPort();
        }

        /// <summary>
        /// Lists the serial port names currently known to the system; the list can be empty.
        /// </summary>
        private string[] GetSerialPorts()
        {
            // Names come back in no guaranteed order and are not checked for a device on the line.
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Sets the line to 9600 baud, 8 data bits, no parity, one stop bit.
        /// </summary>
        private void InitializeSerialPort()
        {
            // OpenPort calls this right after SerPort.Open, so these values hold for every
            // connection made here.
            SerPort.BaudRate = 9600;
            SerPort.DataBits = 8;
            SerPort.Parity = Parity.None;
            SerPort.StopBits = StopBits.One;
        }

        /// <summary>
        /// Appends each available port name to cmbSerialPorts. The combo is not cleared first, and
        /// with no ports it is left unchanged.
        /// </summary>
        private void PopulatePorts()
        {
            // Ports is never null from GetPortNames, so only its length needs checking.
            string[] Ports = GetSerialPorts();
            // GetLength(0) on a one-dimensional array is its element count.
            if (Ports.GetLength(0) > 0)
            {
                foreach (String Port in Ports)
                    cmbSerialPorts.Items.Add(Port);
            }
        }
        /// <summary>
        /// Reconnects to the port saved by the last successful connection, if that port still
        /// appears in cmbSerialPorts. It does nothing when no saved name exists or no item matches.
        /// </summary>
        private void TryToOpenLastComportUsed()
        {
            // A null result here means the Settings file could not be read or was empty.
            String lastComport = GetLastComportUsed();
            // Items are scanned in order, so the first match wins if a name appears twice.
            for (int Index = 0; Index < cmbSerialPorts.Items.Count; Index++)
            {
                // When lastComport is null the loop runs without effect.
                if (lastComport != null)
                {
                    // The comparison ignores case, so a saved "com3" matches a listed "COM3".
                    if (lastComport.ToUpper() == cmbSerialPorts.Items[Index].ToString().ToUpper())
                    {
                        // If this changes the index, cmbSerialPorts_SelectedIndexChanged fires and
                        // connects as well, unless Loading is true.
                        cmbSerialPorts.SelectedIndex = Index;
                        // The saved string is used as the port name, not the combo item text.
                        ConnectToUnit(lastComport);
                        // Stops at the first match so only one connection attempt is made by this
                        // loop.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the first line of the Settings file beside the executable. It returns null if the
        /// file is missing or unreadable, and null from ReadLine if the file is empty.
        /// </summary>
        private string GetLastComportUsed()
        {
            String readText="";
            // The path is the executable's folder plus a file named Settings with no extension.
            // SaveLastUsedComport builds the same path, so the two always meet.
            String SettingsFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "Settings";

            try
            {
                // OpenText reads the file as UTF-8 text.
                StreamReader sr = File.OpenText(SettingsFile); 
                // Only the first line matters, since SaveLastUsedComport writes a single line.
                readText = sr.ReadLine();
                sr.Close();
            }
            catch (UnauthorizedAccessException) { return null; }
            catch (ArgumentException) { return null; }
            catch (PathTooLongException) { return null; }
            catch (DirectoryNotFoundException) { return null; }
            catch (FileNotFoundException) { return null; }
            catch (NotSupportedException) { return null; }
            catch (OutOfMemoryException) { return null; }
            catch (IOException) { return null; }

            // On success this is the port name as saved, without the line terminator.
            return readText;
        }


        /// <summary>
        /// Tries to open Comport. On success it remembers the port, and on failure it shows a
        /// not-found message in labelInputFormat. Opening succeeds even when no unit is attached,
        /// because only the port itself is checked here.
        /// </summary>
        private void ConnectToUnit(String Comport)
        {
            if (OpenPort(Comport) == true)
            {
                // The saved name comes from the combo's selected item rather than from Comport.
                // TryToOpenLastComportUsed selects the matching item before calling, so the two
                // agree there.
                SaveLastUsedComport(cmbSerialPorts.SelectedItem.ToString());
             }

            else
            {
                // The connect timer shows the same message when a unit on an open port fails to
                // answer.
                labelInputFormat.Text = "No ES-747 found on " + Comport + ".";
            }
          
        }

        /// <summary>
        /// Overwrites the Settings file with the single line Comport. Every file error is
        /// swallowed, so a failed save only means the port is not reopened next start.
        /// </summary>
        private void SaveLastUsedComport(String Comport)
        {
            try
            {
                String SettingsFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "Settings";

                // CreateText truncates an existing file, so only the latest port is kept.
                StreamWriter sw = File.CreateText(SettingsFile);
                sw.WriteLine(Comport);
                // Close flushes the line to disk; without it the file could stay empty.
                sw.Close();
            }
            catch (UnauthorizedAccessException) { }
            catch (ArgumentException) { }
            catch (PathTooLongException) { }
            catch (DirectoryNotFoundException) { }
            catch (NotSupportedException) { }
            catch (ObjectDisposedException) { }
            catch (IOException) { }

        }
        /// <summary>
        /// Builds the in-memory event table and the grid. It creates 100 Event objects numbered 0
        /// to 99, puts the time pickers at their first entry, and adds six columns: a read-only row
        /// number, four time columns whose headers stay blank until a format code arrives, and
        /// Output. The column widths add up to 95% of the grid width (10% plus five times 17%).
        /// </summary>
        private void InitializeProperties()
        {
           // Initializing Events to default values
            for (int Index = 0; Index < 100; Index++)
            {          
                // EventMemory must already be allocated with at least 100 slots; this only fills
                // it.
                EventMemory[Index] = new Event();
                // Number is the event's slot index. It is sent as the last byte of each
                // CMD_SET_MEMORY frame, so it must match the slot on the unit.
                EventMemory[Index].Number = (byte)Index;
            }
           
            // Index 0 is a valid start for every picker; buttonSetTime_Click sends SelectedIndex
            // values as they are.
            comboBoxManualSelect.SelectedIndex = 0;
            comboBoxDay.SelectedIndex = 0;
            comboBoxHour.SelectedIndex = 0;
            comboBoxMinute.SelectedIndex = 0;
            comboBoxSecond.SelectedIndex = 0;

            EventGrid.Columns.Add(colIndex);
            EventGrid.Columns[0].HeaderText = "#";
            EventGrid.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Widths are fractions of the grid width at this moment and are not recomputed here if
            // the grid is resized later.
            EventGrid.Columns[0].Width = (int)(EventGrid.Width * .10);
            EventGrid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            EventGrid.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;

            EventGrid.Columns.Add(colDays);
            // The time column headers are filled by ProcessReceivedBytes once the unit reports its
            // format code.
            EventGrid.Columns[1].HeaderText = "";
            EventGrid.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            EventGrid.Columns[1].Width = (int)(EventGrid.Width * .17);

            EventGrid.Columns.Add(colHours);
            EventGrid.Columns[2].HeaderText = "";
            EventGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            EventGrid.Columns[2].Width = (int)(EventGrid.Width * .17);

            EventGrid.Columns.Add(colMinutes);
            EventGrid.Columns[3].HeaderText = "";
            EventGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            EventGrid.Columns[3].Width = (int)(EventGrid.Width * .17);

            EventGrid.Columns.Add(colSeconds);
            EventGrid.Columns[4].HeaderText = "";
            EventGrid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            EventGrid.Columns[4].Width = (int)(EventGrid.Width * .17);

            EventGrid.Columns.Add(colOutput);
            EventGrid.Columns[5].HeaderText = "Output";
            EventGrid.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            EventGrid.Columns[5].Width = (int)(EventGrid.Width * .17);
            EventGrid.Columns[5].SortMode = DataGridViewColumnSortMode.Automatic;

            // Inicialize DataGridView. Loading is held true while the rows are filled, as in
            // PopulateGrid, because Mono raises CellValueChanged for the values of added rows.
            Loading = true;
            // One grid row per event slot, in the same order as EventMemory.
            for (int Index = 0; Index < 100; Index++)
            {
                String pattern = "D3";       // Three digits, with leading zeros. 
                // The label is the row count plus one, so on an empty grid the rows read 001
                // through 100, one more than their Event.Number.
                String CurrentIndexString = (EventGrid.Rows.Count + 1).ToString(pattern); 
                // The time cells start blank and Output starts as "00".
                string[] row = {CurrentIndexString, "", "", "", "", "00"};
                EventGrid.Rows.Add(row);
                // The row number is made read-only so that row labels can't be edited.
                EventGrid.Rows[EventGrid.Rows.Count - 1].Cells[0].ReadOnly = true;
                // Scrolling and selecting each new row leaves the last row selected and in view
                // when the loop ends.
                EventGrid.FirstDisplayedScrollingRowIndex = EventGrid.Rows.Count - 1;
                EventGrid.Rows[EventGrid.Rows.Count - 1].Selected = true;
                EventGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            // From here on, cell and combo changes reach their handlers again.
            Loading = false;
            // Setting the time stays disabled until ProcessReceivedBytes sees NO_TIME_CODE_INFO,
            // the only format code that enables it.
            buttonSetTime.Enabled = false;
        }

        /// <summary>
        /// Runs when tmrConnection's interval ends after a request. If no format code was parsed by
        /// then, it reports that no unit was found. It then stops both read loops and the timer, so
        /// the timer fires once per request.
        /// </summary>
        private void tmrConnection_Tick(object sender, EventArgs e)
        {
            // IDCode is still 255 when no reply, or only unrecognised bytes, arrived.
            if (IDCode == 255)
            {
                // SelectedItem must not be null here. It is set whenever a connection was made
                // through the combo.
                labelInputFormat.Text = "No ES-747 found on " + cmbSerialPorts.SelectedItem.ToString() + ".";
            }
            // Clearing these flags ends a read loop at its next check.
            ReadingSettings = false;
            ReadingMemory = false;
            // Disabling makes this a one-shot; the buttons enable the timer again for the next
            // request.
            tmrConnection.Enabled = false;
        }

        /// <summary>
        /// Polls the port until a format code is parsed, ReadingSettings is cleared, or one second
        /// has passed. After that second IDCode becomes 255, which callers treat as no unit found.
        /// </summary>
        private void ReadSettingsFromUnit()
        {
            // A one-byte buffer makes each pass hand exactly one byte to ProcessReceivedBytes.
            Byte[] InputBuffer = new Byte[1];
            // Elapsed time is measured here rather than relying on the timer, because this loop
            // runs on the calling thread until it exits.
            DateTime WaitStart = DateTime.Now;
            int BytesToRead=0;
            // A do-while runs at least one pass even if ReadingSettings was false on entry.
            do
            {
                // The outer try catches port failures from BytesToRead itself, such as a closed
                // port, and ends the loop without changing IDCode.
                try
                {
                    // One byte at a time, as InputBuffer holds one; any more wait for the next pass.
                    BytesToRead = Math.Min(SerPort.BytesToRead, InputBuffer.Length);
                    // With nothing pending the loop spins straight back to the time check.
                    if (BytesToRead > 0)
                    {
                        // An access failure returns without touching IDCode; every other read
                        // failure below marks the unit as not found.
                        try { SerPort.Read(InputBuffer, 0, BytesToRead); }
                        catch (UnauthorizedAccessException) { return; }
                        catch (ArgumentNullException)
                        {
                            IDCode = 255;
                            return;
                        }
                        catch (InvalidOperationException)
                        {
                            IDCode = 255;
                            return;
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            IDCode = 255;
                            return;
                        }
                        catch (ArgumentException )
                        {
                            IDCode = 255;
                            return;
                        }
                        catch (TimeoutException)
                        {
                            IDCode = 255;
                            return;
                        }

                        // True means a format code byte was seen and the grid was relabelled.
                        // Unrecognised bytes return false and the wait goes on.
                        if (ProcessReceivedBytes(InputBuffer, BytesToRead)) break;
                    }
                    // The wait ends one second after it began, the interval of tmrConnection.
                    if ((DateTime.Now - WaitStart).TotalMilliseconds >= tmrConnection.Interval)
                    {
                        // Setting the flag false is what ends the do-while loop.
                        ReadingSettings = false;
                        // Marks the unit as not found. tmrConnection_Tick and
                        // buttonGetMemory_Click both test for this value.
                        IDCode = 255;
                    }
                }
                catch (UnauthorizedAccessException) { break; }
                catch (IOException) { break; }
                catch (InvalidOperationException) { break; }
            } while (ReadingSettings);
        }

        /// <summary>
        /// Scans Buf for the first byte equal to one of the six format codes. On a match it records
        /// the code in IDCode, sets labelInputFormat, rewrites the headers and sorting of grid
        /// columns 1 to 4, sets buttonSetTime, and returns true, leaving any later bytes unread.
        /// Unrecognised bytes set IDCode to 255 and are stored in ReceiveBuffer. It returns false
        /// if no code was found.
        /// </summary>
        private bool ProcessReceivedBytes(byte[] Buf, int NumBytes)
        {
            bool ParseComplete = false;
            
            // Loading is held true while columns change so change handlers ignore it; every exit
            // path sets it back to false.
            Loading = true;
            for (int i = 0; i < NumBytes; i++)
            {
                // The byte is widened to int so that it can be matched against the code constants.
                int InputValue = Buf[i];
                switch (InputValue)
                {
                    // Six-digit time of day: Hour, Minute and Second, with the Day column blank
                    // and not sortable.
                    case SIX_DIGIT_TIME:
                        labelInputFormat.Text = "6 Digit Code";
                        IDCode = SIX_DIGIT_TIME;
                        EventGrid.Columns[1].HeaderText = "";
                        EventGrid.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[1].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                        EventGrid.Columns[2].HeaderText = "Hour";
                        EventGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[2].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[3].HeaderText = "Minute";
                        EventGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[3].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;
                        
                        EventGrid.Columns[4].HeaderText = "Second";
                        EventGrid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[4].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
                        buttonSetTime.Enabled = false;
                        ParseComplete = true;
                        Loading = false;
                        return ParseComplete;
                    // Seven-digit time: Day, Hour, Minute and Second, all sortable.
                    case SEVEN_DIGIT_TIME:
                        labelInputFormat.Text = "7 Digit Code";
                        IDCode = SEVEN_DIGIT_TIME;
                        EventGrid.Columns[1].HeaderText = "Day";
                        EventGrid.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[1].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[2].HeaderText = "Hour";
                        EventGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[2].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[3].HeaderText = "Minute";
                        EventGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[3].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[4].HeaderText = "Second";
                        EventGrid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[4].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
                        buttonSetTime.Enabled = false;
                        ParseComplete = true;
                        Loading = false;
                        return ParseComplete;
                    // Four-digit timer: Minute and Second in columns 2 and 3, with columns 1 and 4
                    // blank and not sortable.
                    case FOUR_DIGIT_TIMER:
                        labelInputFormat.Text = "4 Digit Timer";
                        IDCode = FOUR_DIGIT_TIMER;
                        EventGrid.Columns[1].HeaderText = "";
                        EventGrid.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[1].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                        EventGrid.Columns[2].HeaderText = "Minute";
                        EventGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[2].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[3].HeaderText = "Second";
                        EventGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[3].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[4].HeaderText = "";
                        EventGrid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[4].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                        buttonSetTime.Enabled = false;
                        ParseComplete = true;
                        Loading = false;
                        return ParseComplete;
                    // Five-digit timer: Minute, Second and Tenths in columns 2 to 4, with column 1
                    // blank.
                    case FIVE_DIGIT_TIMER:
                        labelInputFormat.Text = "5 Digit Timer";
                        IDCode = FIVE_DIGIT_TIMER;
                        EventGrid.Columns[1].HeaderText = "";
                        EventGrid.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[1].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                        EventGrid.Columns[2].HeaderText = "Minute";
                        EventGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[2].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[3].HeaderText = "Second";
                        EventGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[3].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[4].HeaderText = "Tenths";
                        EventGrid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[4].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
                        buttonSetTime.Enabled = false;
                        ParseComplete = true;
                        Loading = false;
                        return ParseComplete;
                    // Six-digit timer: Hour, Minute and Second, with column 1 blank. The headers
                    // match the six-digit time case, but IDCode differs and so does the range
                    // check in buttonGetMemory_Click.
                    case SIX_DIGIT_TIMER:
                        labelInputFormat.Text = "6 Digit Timer";
                        IDCode = SIX_DIGIT_TIMER;
                        EventGrid.Columns[1].HeaderText = "";
                        EventGrid.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[1].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                        EventGrid.Columns[2].HeaderText = "Hour";
                        EventGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[2].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[3].HeaderText = "Minute";
                        EventGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[3].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[4].HeaderText = "Second";
                        EventGrid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[4].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
                        buttonSetTime.Enabled = false;
                        ParseComplete = true;
                        Loading = false;
                        return ParseComplete;
                    // No time code: the same Day-to-Second layout as seven-digit time, and the
                    // only case that enables buttonSetTime.
                    case NO_TIME_CODE_INFO:
                        labelInputFormat.Text = "No Time Code Present";
                        IDCode = NO_TIME_CODE_INFO;
                        EventGrid.Columns[1].HeaderText = "Day";
                        EventGrid.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[1].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[2].HeaderText = "Hour";
                        EventGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[2].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[3].HeaderText = "Minute";
                        EventGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[3].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;

                        EventGrid.Columns[4].HeaderText = "Second";
                        EventGrid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        EventGrid.Columns[4].Width = (int)(EventGrid.Width * .17);
                        EventGrid.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
                        buttonSetTime.Enabled = true;
                        ParseComplete = true;
                        Loading = false;
                        return ParseComplete;
                    default:
                        // A stray byte after a code in an earlier call resets IDCode to 255, so
                        // only the latest recognised byte keeps IDCode set.
                        IDCode = 255;
                        // Stray bytes are kept in ReceiveBuffer at the shared ReceivePtr.
                        // ReadMemoryFromUnit resets the pointer to 0 before a dump, so these bytes
                        // are overwritten there.
                        ReceiveBuffer[ReceivePtr] = (byte)InputValue;
                        // The pointer wraps after storing at index 500: 499 becomes 500, the byte
                        // goes in slot 500, and then the pointer goes back to 0. ReceiveBuffer
                        // therefore needs at least 501 slots.
                        if (ReceivePtr > 499) ReceivePtr = 0;
                        else ReceivePtr++;
                        Loading = false;
                        break;
                }
            }
            // Reached only when no byte in Buf was a format code.
            Loading = false;
            return ParseComplete;
        }

        /// <summary>
        /// Reads the memory dump until ProcessMemoryBytes reports a full image, ReadingMemory is
        /// cleared, or one second has passed, as in ReadSettingsFromUnit.
        /// </summary>
        private void ReadMemoryFromUnit()
        {
            // 501 bytes is the most one Read call can take here. If more than that is pending,
            // Read throws one of the argument exceptions below and the read ends with IDCode 255.
            Byte[] InputBuffer = new Byte[501];
            // The dump is assembled from slot 0, discarding any stray bytes left by
            // ProcessReceivedBytes.
            ReceivePtr = 0; 
            int BytesToRead = 0;
            DateTime WaitStart = DateTime.Now;

            // Unlike the settings loop this is a plain while, so with ReadingMemory false on entry
            // nothing is read.
            while (ReadingMemory)
            {
                try
                {
                    // All pending bytes are taken in one pass, unlike the one-byte reads in
                    // ReadSettingsFromUnit.
                    BytesToRead = SerPort.BytesToRead;
                    if (BytesToRead > 0)
                    {
                        try { SerPort.Read(InputBuffer, 0, BytesToRead); }
                        catch (UnauthorizedAccessException) { return; }
                        catch (ArgumentNullException)
                        {
                            IDCode = 255;
                            return;
                        }
                        catch (InvalidOperationException)
                        {
                            IDCode = 255;
                            return;
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            IDCode = 255;
                            return;
                        }
                        catch (ArgumentException)
                        {
                            IDCode = 255;
                            return;
                        }
                        catch (TimeoutException)
                        {
                            IDCode = 255;
                            return;
                        }

                        // True means ParseMemory has already filled EventMemory. If the wait times
                        // out first, only ReadingMemory is cleared, so IDCode and EventMemory keep
                        // their earlier values.
                        if (ProcessMemoryBytes(InputBuffer, BytesToRead)) break;
                    }
                    // The wait ends one second after it began, the interval of tmrConnection.
                    if ((DateTime.Now - WaitStart).TotalMilliseconds >= tmrConnection.Interval) ReadingMemory = false;
                }
                catch (IOException) { break; }
                catch (InvalidOperationException) { break; }
            }
        }

        /// <summary>
        /// Appends the bytes in Buf to ReceiveBuffer. Once ReceivePtr reaches MEMORY_BUFFER_LENGTH,
        /// it unpacks the buffer into EventMemory, resets the pointer, stops the read loop and
        /// returns true.
        /// </summary>
        private bool ProcessMemoryBytes(byte[] Buf, int NumBytes)
        {
            bool ParseComplete = false;
            for (int i = 0; i < NumBytes; i++)
            {
                // Bytes are stored raw; any decoding happens later in ParseMemory.
                byte InputValue = Buf[i];
                // If receiving memory, and the receive buffer is full, import the data
                if (ReceivePtr == MEMORY_BUFFER_LENGTH)
                {
                    // The full-buffer check runs before the next byte is stored. The image is
                    // therefore parsed when one more byte arrives after ReceivePtr reaches
                    // MEMORY_BUFFER_LENGTH, and that byte and any after it in Buf are not stored.
                    ParseMemory(ReceiveBuffer, true);
                    ReceivePtr = 0;
                    // Clearing the flag also ends ReadMemoryFromUnit's loop if the caller does not
                    // break first.
                    ReadingMemory = false;
                    ParseComplete = true;
                    return ParseComplete;
                }
                ReceiveBuffer[ReceivePtr] = InputValue;
                // Same wrap rule as ProcessReceivedBytes: store at 500, then go back to 0.
                if (ReceivePtr > 499) ReceivePtr = 0;
                else ReceivePtr++;
            }
            return ParseComplete;
        }

        /// <summary>
        /// Unpacks 100 five-byte records from Indat into EventMemory. Each record holds Second,
        /// Minute, Hour and Day, passed through Bcd_To_Decimal, then Output as a raw byte. Record i
        /// uses bytes 5i to 5i+4, so record 99 ends at index 499 and Indat needs at least 500
        /// bytes. SettingsFromUnit is not read here.
        /// </summary>
        private void ParseMemory(Byte[] Indat, Boolean SettingsFromUnit)
        {
            // j runs through the buffer continuously across records, so no per-record offset is
            // needed.
            int j = 0;

            for (int i = 0; i < 100; i++)
            {
                // The post-increments fix the field order within a record; reordering these lines
                // changes which byte lands in which field.
                EventMemory[i].Second = Bcd_To_Decimal(Indat[j++]);
                EventMemory[i].Minute = Bcd_To_Decimal(Indat[j++]);
                EventMemory[i].Hour = Bcd_To_Decimal(Indat[j++]);
                EventMemory[i].Day = Bcd_To_Decimal(Indat[j++]);
                // Written frames send these fields as stored, in the order Output, Day, Hour,
                // Minute, Second, Number, so the dump layout and the write layout differ.
                EventMemory[i].Output = Indat[j++];
            }
             
       }
        /// <summary>
        /// Connects whenever the selected port changes, except while Loading is true during
        /// programmatic fills.
        /// </summary>
        private void cmbSerialPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Loading)
            {
                // SelectedItem is assumed to be non-null whenever this handler runs.
                ConnectToUnit(cmbSerialPorts.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Sends CMD_MANUAL_OUTPUT_COMMAND with a one-byte location. Index 100, one past the event
        /// numbers, sends it for every location 0 through 99 in turn. Any other index sends just
        /// that number.
        /// </summary>
        private void buttonManualOutput_Click(object sender, EventArgs e)
        {
            Byte[] Dat = new Byte[1];
            // Index 100 is the entry after the 100 per-location entries, 0 through 99.
            if (comboBoxManualSelect.SelectedIndex == 100)
            {
                Byte Loc = 0x00;
                // This sends 100 separate frames back to back, with no wait for replies in
                // between.
                for (int i = 0; i < 100; i++)
                {
                    Dat[0] = Loc;
                    // Dat is reused for each frame; SendCommand copies it before writing, so reuse
                    // is harmless.
                    SendCommand(CMD_MANUAL_OUTPUT_COMMAND, Dat, 1);
                    Loc++;
                }
            }
            else
            {
                // The location byte is the combo index itself, so entry n drives location n.
                Dat[0] = (byte)comboBoxManualSelect.SelectedIndex;
                SendCommand(CMD_MANUAL_OUTPUT_COMMAND, Dat, 1);
            }

        }

        /// <summary>
        /// Sends CMD_SET_TIME with Day, Hour, Minute and Second taken straight from the combo
        /// indices. Only Day is shifted by one. For example, indices 2, 13, 5 and 30 give the frame
        /// 3, 13, 5, 30, CMD_SET_TIME, 250. The values are sent as plain bytes with no BCD
        /// conversion.
        /// </summary>
        private void buttonSetTime_Click(object sender, EventArgs e)
        {
            Byte[] Dat = new Byte[4];
            // The day picker's index 0 maps to day 1.
            Dat[0] = (byte)(comboBoxDay.SelectedIndex + 1) ;
            Dat[1] = (byte)comboBoxHour.SelectedIndex;
            Dat[2] = (byte)comboBoxMinute.SelectedIndex;
            Dat[3] = (byte)comboBoxSecond.SelectedIndex;
            SendCommand(CMD_SET_TIME, Dat, 4);
        }

        /// <summary>
        /// After a Yes confirmation, blanks all 100 events locally, sends each blank record to the
        /// unit as its own CMD_SET_MEMORY frame, and redraws the grid. Answering No leaves both the
        /// unit and the grid untouched.
        /// </summary>
        private void buttonClearMemory_Click(object sender, EventArgs e)
        {
            // Six bytes per record, so each frame on the line is eight bytes with the command and
            // terminator.
            Byte[] WriteBuffer = new Byte[6];

            if (MessageBox.Show("Are you sure you want to clear the memory?", "Clear Memory?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                for (int i = 0; i < 100; i++)
                {
                    // Output 0 and 0xFF in every time field make up the blank record, the same one
                    // buttonConnect_Click uses.
                    EventMemory[i].Output = 0x00;
                    EventMemory[i].Day = 0xFF;
                    EventMemory[i].Hour = 0xFF;
                    EventMemory[i].Minute = 0xFF;
                    EventMemory[i].Second = 0xFF;
                }

                // Records are sent only after all slots are blanked, so EventMemory is consistent
                // even if a write fails silently.
                for (int i = 0; i < 100; i++)
                {
                    WriteBuffer[0] = EventMemory[i].Output;
                    WriteBuffer[1] = EventMemory[i].Day;
                    WriteBuffer[2] = EventMemory[i].Hour;
                    WriteBuffer[3] = EventMemory[i].Minute;
                    WriteBuffer[4] = EventMemory[i].Second;
                    WriteBuffer[5] = EventMemory[i].Number;
                    // Each frame ends with Number, so the unit knows which slot the record belongs
                    // to.
                    SendCommand(CMD_SET_MEMORY, WriteBuffer, 6);
                }
                // PopulateGrid redraws from EventMemory, which now holds the blank records.
                PopulateGrid();
            }
        }

        /// <summary>
        /// Clears the local table and grid, then asks the unit for its format code and waits up to
        /// one timer interval for a reply. The reply, or its absence, ends up in IDCode and
        /// labelInputFormat.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            labelInputFormat.Text = "";

            // The same blank record as in buttonClearMemory_Click, but applied only locally;
            // nothing is written to the unit here.
            for (int i = 0; i < 100; i++)
            {
                EventMemory[i].Output = 0x00;
                EventMemory[i].Day = 0xFF;
                EventMemory[i].Hour = 0xFF;
                EventMemory[i].Minute = 0xFF;
                EventMemory[i].Second = 0xFF;
            }
            PopulateGrid();


            // A request with no payload is the two-byte frame CMD_REQUEST_ID_CODE, 250.
            // SendCommand discards stale input first, so the read below sees only the reply.
            SendCommand(CMD_REQUEST_ID_CODE, null, 0);
            // Turning the timer off and on restarts its interval even if it was already running.
            tmrConnection.Enabled = false;
            tmrConnection.Enabled = true;
            // The flag must be set before reading, or the do-while stops after its first pass.
            ReadingSettings = true;
            ReadSettingsFromUnit();
        }

        /// <summary>
        /// Runs the Update methods, then writes all 100 EventMemory records to the unit, one
        /// CMD_SET_MEMORY frame each, and redraws the grid. The Update calls must come first
        /// because the frames are built from EventMemory.
        /// </summary>
        private void buttonUpdateMemory_Click(object sender, EventArgs e)
        {
            UpdateDay();
            UpdateHour();
            UpdateMinute();
            UpdateSecond();
            UpdateOutput();
            // modified memory has already been updated in the grid, so upodate the full memory
            Byte[] WriteBuffer = new Byte[6];

            // Every slot is sent, changed or not, in slot order.
            for (int i = 0; i < 100; i++)
            {
                
                WriteBuffer[0] = EventMemory[i].Output;
                WriteBuffer[1] = EventMemory[i].Day;
                WriteBuffer[2] = EventMemory[i].Hour;
                WriteBuffer[3] = EventMemory[i].Minute;
                WriteBuffer[4] = EventMemory[i].Second;
                WriteBuffer[5] = EventMemory[i].Number;
                SendCommand(CMD_SET_MEMORY, WriteBuffer, 6);
            }
            // The grid is rebuilt from EventMemory, so it shows exactly what was sent.
            PopulateGrid();
        }

        /// <summary>
        /// Reads the unit's format code and then its memory dump, and resets to 255 any time field
        /// that is out of range for that format. The grid is then redrawn. The do-while(false)
        /// exists only so that break can skip everything after a failed ID request.
        /// </summary>
        private void buttonGetMemory_Click(object sender, EventArgs e)
        {
            do
            {
                // The format code is fetched again before each dump, so the range checks below
                // match the unit's current mode.
                SendCommand(CMD_REQUEST_ID_CODE, null, 0);
                // Unlike buttonConnect_Click the timer is not disabled first. The read loops still
                // time themselves from their own start time.
                tmrConnection.Enabled = true;
                ReadingSettings = true;
                ReadSettingsFromUnit();
                // No valid format code means no dump is requested and the grid is left as it was.
                if (IDCode == 255)
                {
                    break;
                }
                // SendCommand discards any leftover input before the dump request, so
                // ReceiveBuffer starts with the dump itself.
                SendCommand(CMD_MEMORY_DUMP, null, 0);
                tmrConnection.Enabled = true;
                ReadingMemory = true;
                ReadMemoryFromUnit();
                // The checks run even if the dump timed out, in which case they apply to whatever
                // EventMemory already held. An IDCode set to 255 by a read failure falls through
                // to default with no checks.
                switch (IDCode)
                {
                    // Time of day without a day field: Day is always cleared, and hours are
                    // limited to 0 to 23.
                    case SIX_DIGIT_TIME:
                        //6 Digits Code none of the days should be fine
                        for (int Index = 0; Index < 100; Index++)
                        {
                            // Invalidate Day
                            EventMemory[Index].Day = 255;
                            // Invalidate Hours if Hour value is greater than 23
                            if (EventMemory[Index].Hour > 23) { EventMemory[Index].Hour = 255; }
                            // Invalidate Minutes if Minute value is greater than 59
                            if (EventMemory[Index].Minute > 59) { EventMemory[Index].Minute = 255; }
                            // Invalidate Second if Second value is greater than 59
                            if (EventMemory[Index].Second > 59) { EventMemory[Index].Second = 255; }
                        }
                        break;
                    // Day is kept only for values 0 to 9; hours are limited to 0 to 23.
                    case SEVEN_DIGIT_TIME:
                        //7 Digits Code
                        for (int Index = 0; Index < 100; Index++)
                        {
                            // Invalidate Day if value is greater than 9
                            if (EventMemory[Index].Day > 9) { EventMemory[Index].Day = 255; }
                            // Invalidate Hours if Hour value is greater than 23
                            if (EventMemory[Index].Hour > 23) { EventMemory[Index].Hour = 255; }
                            // Invalidate Minutes if Minute value is greater than 59
                            if (EventMemory[Index].Minute > 59) { EventMemory[Index].Minute = 255; }
                            // Invalidate Second if Second value is greater than 59
                            if (EventMemory[Index].Second > 59) { EventMemory[Index].Second = 255; }
                        }
                        break;
                    // Four-digit timers have no seconds. Second is forced to 0 for a valid minute,
                    // and both fields become 255 otherwise. For example, Hour 12 and Minute 75 end
                    // as 12, 255, 255.
                    case FOUR_DIGIT_TIMER:
                        //4 Digits Timer
                        for (int Index = 0; Index < 100; Index++)
                        {
                            // Invalidate Day
                            EventMemory[Index].Day = 255;
                            // Invalidate Hours if Hour value is greater than 99
                            if (EventMemory[Index].Hour > 99) { EventMemory[Index].Hour = 255; }
                            // Invalidate Minutes if Minute value is greater than 59
                            if (EventMemory[Index].Minute > 59)
                            {
                                // An Overflown minutes indicates that seconds are missing
                                EventMemory[Index].Minute = 255;
                                // Second is blanked together with Minute, whatever value it held.
                                EventMemory[Index].Second = 255;
                            }
                            else
                            {
                                // A valid minute always gets a zero seconds field, replacing
                                // whatever the dump held.
                                EventMemory[Index].Second = 0x00;
                            }
                        }
                        break;
                    // Hours may run to 99 as a timer count, and the seconds field is limited to 0
                    // to 9.
                    case FIVE_DIGIT_TIMER:
                        //5 Digits Timer
                        for (int Index = 0; Index < 100; Index++)
                        {
                            // Invalidate Day
                            EventMemory[Index].Day = 255;
                            // Invalidate Hours if Hour value is greater than 99
                            if (EventMemory[Index].Hour > 99) { EventMemory[Index].Hour = 255; }
                            // Invalidate Minutes if Minute value is greater than 59
                            if (EventMemory[Index].Minute > 59) { EventMemory[Index].Minute = 255; }
                            // Invalidate Second if Second value is greater than 9
                            if (EventMemory[Index].Second > 9) { EventMemory[Index].Second = 255; }
                        }
                        break;
                    // The same limits as the five-digit timer except for seconds, which run 0 to
                    // 59.
                    case SIX_DIGIT_TIMER:
                        //6 Digits Timer
                        for (int Index = 0; Index < 100; Index++)
                        {
                            // Invalidate Day
                            EventMemory[Index].Day = 255;
                            // Invalidate Hours if Hour value is greater than 99
                            if (EventMemory[Index].Hour > 99) { EventMemory[Index].Hour = 255; }
                            // Invalidate Minutes if Minute value is greater than 59
                            if (EventMemory[Index].Minute > 59) { EventMemory[Index].Minute = 255; }
                            // Invalidate Second if Second value is greater than 59
                            if (EventMemory[Index].Second > 59) { EventMemory[Index].Second = 255; }
                        }
                        break;
                    // The same checks as seven-digit time.
                    case NO_TIME_CODE_INFO:
                        //No Time Code Present
                        for (int Index = 0; Index < 100; Index++)
                        {
                            // Invalidate Day if value is greater than 9
                            if (EventMemory[Index].Day > 9) { EventMemory[Index].Day = 255; }
                            // Invalidate Hours if Hour value is greater than 23
                            if (EventMemory[Index].Hour > 23) { EventMemory[Index].Hour = 255; }
                            // Invalidate Minutes if Minute value is greater than 59
                            if (EventMemory[Index].Minute > 59) { EventMemory[Index].Minute = 255; }
                            // Invalidate Second if Second value is greater than 59
                            if (EventMemory[Index].Second > 59) { EventMemory[Index].Second = 255; }
                        }
                        break;
                    // Any other IDCode leaves EventMemory exactly as ParseMemory filled it.
                    default:
                        break;
                }
                // The grid shows the checked values, with each 255 field as PopulateGrid renders
                // it.
                PopulateGrid();
            }
            while (false);

        }
    }
}
