using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace App.SerialMemory
{
    public partial class EventScheduleForm : Form
    {
        #region Variables
        // Enumerated Types
        private const Byte CMD_SET_MEMORY = 0;                  // Set the module memory with command data from this application
        /// <summary>
        /// Command codes sit in the 0-4 range, separate from the time-format codes from 16 upward,
        /// so a received code byte can be told apart by value alone.
        /// </summary>
        private const Byte CMD_MANUAL_OUTPUT_COMMAND = 1;       // Manual output the Off->On or On->Off command for this relay
        private const Byte CMD_SET_TIME = 2;                    // Sets the Time of Day in the module
        private const Byte CMD_MEMORY_DUMP = 3;                 // Request the memory contents in the module
        private const Byte CMD_REQUEST_ID_CODE = 4;             // Request the 8 digit serial number of the module

        /// <summary>
        /// Time and timer format codes run 16-20. Any new format must keep clear of the command
        /// codes below 16 and of NO_TIME_CODE_INFO.
        /// </summary>
        private const Byte SIX_DIGIT_TIME = 16;
        private const Byte SEVEN_DIGIT_TIME = 17;
        private const Byte FOUR_DIGIT_TIMER = 18;
        private const Byte FIVE_DIGIT_TIMER = 19;
        private const Byte SIX_DIGIT_TIMER = 20;
        /// <summary>
        /// Marks an entry that carries no time information, so it must stay distinct from every
        /// format code above.
        /// </summary>
        private const Byte NO_TIME_CODE_INFO = 31;

        /// <summary>
        /// Stored entries must never use this byte value, or a dump would stop early at it.
        /// </summary>
        private const Byte DUMP_END_CHAR = 254; // Indicates the end of the module memory contents

        /// <summary>
        /// Size of the buffer for module memory, so a dump or upload longer than this will not fit.
        /// </summary>
        private const int MEMORY_BUFFER_LENGTH = 500;

        private Event[] EventMemory = new Event[100];       // Local copy of the 100 events in the module
        private Byte IDCode = 255;                          // Format code reported by the module, 255 = no module found
        private bool Loading = false;                       // True while the grid is filled in code
        private bool CellValueChanged = false;              // True while EventGrid_CellValueChanged rewrites a cell
        private bool ReadingSettings = false;               // True while waiting for the format code
        private bool ReadingMemory = false;                 // True while waiting for the memory dump
        private Byte[] ReceiveBuffer = new Byte[MEMORY_BUFFER_LENGTH + 1];
        private int ReceivePtr = 0;
        #endregion

        public EventScheduleForm()
        {
            InitializeComponent();
            InitializeProperties();
            PopulatePorts();
            TryToOpenLastComportUsed();
        }

        private System.Windows.Forms.ComboBox cmbSerialPorts;
        private System.Windows.Forms.Label labelSerialPort;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Timer tmrConnection;
        private System.Windows.Forms.Button buttonManualOutput;
        private System.Windows.Forms.GroupBox groupBoxControl;
        private System.Windows.Forms.Label labelInputFormat;
        private System.Windows.Forms.Label labelCurrentInput;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox comboBoxSecond;
        private System.Windows.Forms.ComboBox comboBoxMinute;
        private System.Windows.Forms.ComboBox comboBoxHour;
        private System.Windows.Forms.ComboBox comboBoxDay;
        private System.Windows.Forms.Label labelDay;
        private System.Windows.Forms.Label labelSecond;
        private System.Windows.Forms.Label labelMinute;
        private System.Windows.Forms.Label labelHour;
        private System.Windows.Forms.GroupBox groupBoxSetTime;
        private System.Windows.Forms.Button buttonSetTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxManualSelect;
        private System.Windows.Forms.Label labelRelay;
        private System.Windows.Forms.Button buttonGetMemory;
        private System.Windows.Forms.Button buttonUpdateMemory;
        private System.Windows.Forms.Button buttonClearMemory;
        private System.Windows.Forms.DataGridView EventGrid;
        private System.Windows.Forms.Button buttonConnect;
        /// <summary>
        /// The serial link to the module, and all command traffic goes through it.
        /// </summary>
        private System.IO.Ports.SerialPort SerPort;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing. The finalizer path skips them
            // because they may already be collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the base form always releases its own handle.
            base.Dispose(disposing);
        }
    }
}
