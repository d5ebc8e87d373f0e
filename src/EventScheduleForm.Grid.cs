/*
 * Moves a 100-row event schedule between the EventMemory array and the EventGrid cells.
 * PopulateGrid renders each event's day, hour, minute, second and output as display strings, using
 * "*" for the 255 wildcard, and picks the format of the second column from IDCode. The Update
 * methods go the other way: they read those strings back through GetByteFromCell or a day-label
 * match and write bytes into EventMemory, and each grid row reaches its event slot through
 * GetEventNumber. UpdateHour, UpdateMinute and UpdateSecond also spread a 255 in their own field
 * to the coarser fields, so their results depend on the order they run in.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace App.SerialMemory
{
    public partial class EventScheduleForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills rows 0 to 99 in columns 1 to 5 and leaves column 0 untouched, so the grid must
        /// already hold 100 rows with at least six cells each. Row r shows
        /// EventMemory[GetEventNumber(r)], not EventMemory[r].
        /// </summary>
        private void PopulateGrid()
        {
            // Loading stays true while cells are filled in code, so that EventGrid_CellValueChanged
            // can tell these writes apart from user edits.
            Loading = true;

            string day_type = "*";
            int hour = 255;
            int minute = 255;
            int second = 255;
            int output = 0;
            int n = 0;

            // read all events
            for (int r = 0; r < 100; r++)
            {
                n = GetEventNumber(r);
                // for each data cell on each row
                for (int c = 1; c < 6; c++)
                {
                    // The column loop visits columns 1 to 5 once each, so exactly one of these if
                    // blocks runs per pass.
                    if (c == 1)
                    {
                        // Codes 1 to 7 get weekday labels and 8 and 9 get the M-F and S-S labels.
                        // Any other code, 255 included, shows as "*", which UpdateDay turns back
                        // into 255. UpdateDay matches these exact strings, so any change to a
                        // label here needs the same change there.
                        switch (EventMemory[n].Day)
                        {
                            case 1:
                                day_type = "1: Mon";
                                break;
                            case 2:
                                day_type = "2: Tue";
                                break;
                            case 3:
                                day_type = "3: Wed";
                                break;
                            case 4:
                                day_type = "4: Thu";
                                break;
                            case 5:
                                day_type = "5: Fri";
                                break;
                            case 6:
                                day_type = "6: Sat";
                                break;
                            case 7:
                                day_type = "7: Sun";
                                break;
                            case 8:
                                day_type = "8: M-F";
                                break;
                            case 9:
                                day_type = "9: S-S";
                                break;
                            default:
                                day_type = "*";
                                break;
                        }//end switch

                        EventGrid.Rows[r].Cells[c].Value = day_type; // this is what displays to the screen
                    }//end if(c == 1)

                    if (c == 2)
                    {
                        hour = (EventMemory[n].Hour);

                        // 255 is the wildcard and shows as "*". Any other value prints with two
                        // digits, so 7 becomes "07", the form GetByteFromCell reads back. A value
                        // of 100 or more would print three digits and read back as 255.
                        if (hour == 255)
                        {
                            EventGrid.Rows[r].Cells[c].Value = "*";
                        }
                        else
                        {
                            EventGrid.Rows[r].Cells[c].Value = hour.ToString("D2");
                        }
                    }//end if(c == 2)

                    if (c == 3)
                    {
                        minute = (EventMemory[n].Minute);

                        if (minute == 255)
                        {
                            EventGrid.Rows[r].Cells[c].Value = "*";
                        }
                        else
                        {
                            EventGrid.Rows[r].Cells[c].Value = minute.ToString("D2");
                        }
                    }//end if(c == 3)

                    if (c == 4)
                    {
                        // Column 4's display depends on IDCode. One type ignores the stored second
                        // and shows "*", one shows it as tenths, and the rest show two-digit
                        // seconds.
                        switch (IDCode)
                        {
                            // 747-18
                            case FOUR_DIGIT_TIMER:
                                EventGrid.Rows[r].Cells[c].Value = "*";
                                break;

                            // 747-19
                            case FIVE_DIGIT_TIMER:
                                second = (EventMemory[n].Second);
                                // Only 0 to 9 are valid tenths, and 255 or any value above 9 shows
                                // "*". GetByteFromCell maps ".5" back to 5.
                                switch (second)
                                {
                                    // tenths of a second
                                    case 0: EventGrid.Rows[r].Cells[c].Value = ".0"; break;
                                    case 1: EventGrid.Rows[r].Cells[c].Value = ".1"; break;
                                    case 2: EventGrid.Rows[r].Cells[c].Value = ".2"; break;
                                    case 3: EventGrid.Rows[r].Cells[c].Value = ".3"; break;
                                    case 4: EventGrid.Rows[r].Cells[c].Value = ".4"; break;
                                    case 5: EventGrid.Rows[r].Cells[c].Value = ".5"; break;
                                    case 6: EventGrid.Rows[r].Cells[c].Value = ".6"; break;
                                    case 7: EventGrid.Rows[r].Cells[c].Value = ".7"; break;
                                    case 8: EventGrid.Rows[r].Cells[c].Value = ".8"; break;
                                    case 9: EventGrid.Rows[r].Cells[c].Value = ".9"; break;
                                    default:
                                        EventGrid.Rows[r].Cells[c].Value = "*";
                                        break;
                                }
                                break;

                            // all other IDs
                            default:
                                second = (EventMemory[n].Second);

                                if (second == 255)
                                {
                                    EventGrid.Rows[r].Cells[c].Value = "*";
                                }
                                else
                                {
                                    EventGrid.Rows[r].Cells[c].Value = second.ToString("D2");
                                }
                                break;
                        }//end switch(IDCode)
                    }//end if(c == 4)

                    if (c == 5)
                    {
                        output = (EventMemory[n].Output);
                        // Output has no wildcard display, so 3 shows as "03" and 255 shows as
                        // "255". GetByteFromCell matches no three-digit string and returns 255 for
                        // it, so 255 survives the round trip.
                        EventGrid.Rows[r].Cells[c].Value = output.ToString("D2");
                    }
                }//end for c
            }//end for r

            // Leaves the current cell on the first day cell. The DataGridView indexer takes column
            // first, then row.
            EventGrid.CurrentCell = EventGrid[1, 0];
            // Cleared only after all 500 cells have been written, so no write above is seen as a
            // user edit.
            Loading = false;
        }//end PopulateGrid()


        /// <summary>
        /// Treats val as packed BCD, with the high nibble as tens and the low nibble as units, and
        /// returns the plain number. For tens digit t the byte is 16t plus units and the decimal is
        /// 10t plus units, so each range subtracts 6t. Example: 0x37 = 55 falls in 48-57, and 55 -
        /// 18 = 37.
        /// </summary>
        private byte Bcd_To_Decimal(byte val)
        {
            int value = val;

            if (0 <= value && value <= 9)
            {
                return (byte)value;
            }
            if (16 <= value && value <= 25)
            {
                value = value - 6;
                return (byte)value;
            }
            if (32 <= value && value <= 41)
            {
                value = value - 12;
                return (byte)value;
            }
            if (48 <= value && value <= 57)
            {
                value = value - 18;
                return (byte)value;
            }
            if (64 <= value && value <= 73)
            {
                value = value - 24;
                return (byte)value;
            }
            if (80 <= value && value <= 89)
            {
                value = value - 30;
                return (byte)value;
            }
            if (96 <= value && value <= 105)
            {
                value = value - 36;
                return (byte)value;
            }
            if (112 <= value && value <= 121)
            {
                value = value - 42;
                return (byte)value;
            }
            if (128 <= value && value <= 137)
            {
                value = value - 48;
                return (byte)value;
            }
            if (144 <= value && value <= 153)
            {
                value = value - 54;
                return (byte)value;
            }

            // Bytes with a low nibble above 9, or above 0x99 = 153, match no range and come back
            // unchanged. For example 0x1A = 26 returns 26.
            return (byte)value;
        }//end Bcd_To_Decimal


        /// <summary>
        /// Reverses the day switch in PopulateGrid using exact, case-sensitive string matches.
        /// Anything else, including "*", stores 255. Every one of the 100 rows is rewritten, not
        /// just edited ones.
        /// </summary>
        private void UpdateDay()
        {
            string val;
            int n = 0;

            for (int row = 0; row < 100; row++)
            {
                // The cell's Value must be non-null, because calling ToString on a null Value
                // throws a NullReferenceException.
                val = EventGrid.Rows[row].Cells[1].Value.ToString();
                n = GetEventNumber(row);

                if (val == "1: Mon")
                {
                    EventMemory[n].Day = 1;
                }
                else if (val == "2: Tue")
                {
                    EventMemory[n].Day = 2;
                }
                else if (val == "3: Wed")
                {
                    EventMemory[n].Day = 3;
                }
                else if (val == "4: Thu")
                {
                    EventMemory[n].Day = 4;
                }
                else if (val == "5: Fri")
                {
                    EventMemory[n].Day = 5;
                }
                else if (val == "6: Sat")
                {
                    EventMemory[n].Day = 6;
                }
                else if (val == "7: Sun")
                {
                    EventMemory[n].Day = 7;
                }
                else if (val == "8: M-F")
                {
                    EventMemory[n].Day = 8;
                }
                else if (val == "9: S-S")
                {
                    EventMemory[n].Day = 9;
                }
                else
                {
                    EventMemory[n].Day = 255;
                }
            }//end for()
        }//end UpdateDay()


        /// <summary>
        /// Writes each row's hour cell into its event, then sets Day to 255 wherever Hour is 255,
        /// so an event with a wildcard hour cannot keep a day. Running UpdateDay after this would
        /// overwrite those days again from the grid.
        /// </summary>
        private void UpdateHour()
        {
            int n = 0;

            for (int r = 0; r < 100; r++)
            {
                n = GetEventNumber(r);
                EventMemory[n].Hour = GetByteFromCell(r, 2);
            }

            // Runs as a separate pass after every hour is written, so the check sees the new
            // hours.
            for (int r = 0; r < 100; r++)
            {
                if (EventMemory[r].Hour == 255)
                {
                    EventMemory[r].Day = 255;
                }
            }
        }//end UpdateHour()


        /// <summary>
        /// Works like UpdateHour one level down: a wildcard minute forces both Day and Hour to 255.
        /// Example: cells "1: Mon", "08", "*" leave the event's Day, Hour and Minute all at 255.
        /// </summary>
        private void UpdateMinute()
        {
            int n = 0;

            for (int r = 0; r < 100; r++)
            {
                n = GetEventNumber(r);
                EventMemory[n].Minute = GetByteFromCell(r, 3);
            }

            for (int r = 0; r < 100; r++)
            {
                if (EventMemory[r].Minute == 255)
                {
                    EventMemory[r].Day = 255;
                    EventMemory[r].Hour = 255;
                }
            }
        }//end UpdateMinute()


        /// <summary>
        /// Stores column 4 according to IDCode, then spreads a wildcard second up to Minute, Hour
        /// and Day. It reads Minute, so it has to run after UpdateMinute to see the edited minutes.
        /// </summary>
        private void UpdateSecond()
        {
            int n = 0;

            // 747-18 - seconds should all be 0 for any event with a valid minute
            switch (IDCode)
            {
                // This type never reads the grid's second column, which PopulateGrid always fills
                // with "*". Second comes from Minute alone: 0 for a minute of 0 to 59, and 255
                // otherwise. Nothing cascades to Day or Hour in this branch.
                case FOUR_DIGIT_TIMER:
                    for (int r = 0; r < 100; r++)
                    {
                        n = GetEventNumber(r);
                        if (EventMemory[n].Minute > 59)
                        {
                            EventMemory[n].Second = 255;
                        }
                        else
                        {
                            EventMemory[n].Second = 0;
                        }
                    }
                    break;

                // 747-19 - seconds hold tenths of a second
                case FIVE_DIGIT_TIMER:
                    for (int r = 0; r < 100; r++)
                    {
                        n = GetEventNumber(r);
                        // Tenths cells ".0" to ".9" come back as 0 to 9, while "*" and unmatched
                        // text come back as 255.
                        EventMemory[n].Second = GetByteFromCell(r, 4);
                    }
                    for (int r = 0; r < 100; r++)
                    {
                        // A wildcard minute first forces a wildcard second, and that then clears
                        // the whole time. In this mode a "*" in either the minute or the tenths
                        // cell blanks Day, Hour and Minute. Example: "08", "30", "*" ends with all
                        // four fields at 255.
                        if (EventMemory[r].Minute == 255)
                        {
                            EventMemory[r].Second = 255;
                        }
                        if (EventMemory[r].Second == 255)
                        {
                            EventMemory[r].Day = 255;
                            EventMemory[r].Hour = 255;
                            EventMemory[r].Minute = 255;
                        }
                    }
                    break;

                // all other IDs
                default:
                    // Reads two-digit seconds from the grid, and a 255 second blanks Day, Hour and
                    // Minute. Unlike the tenths branch, a wildcard minute does not force Second to
                    // 255 here.
                    for (int r = 0; r < 100; r++)
                    {
                        n = GetEventNumber(r);
                        EventMemory[n].Second = GetByteFromCell(r, 4);
                    }
                    for (int r = 0; r < 100; r++)
                    {
                        if (EventMemory[r].Second == 255)
                        {
                            EventMemory[r].Day = 255;
                            EventMemory[r].Hour = 255;
                            EventMemory[r].Minute = 255;
                        }
                    }
                    break;
            }
        }//end UpdateSecond()


        /// <summary>
        /// Output has no cascade. An unreadable or three-digit cell simply stores 255.
        /// </summary>
        private void UpdateOutput()
        {
            int n = 0;

            for (int r = 0; r < 100; r++)
            {
                n = GetEventNumber(r);
                EventMemory[n].Output = GetByteFromCell(r, 5);
            }
        }//end UpdateOutput
        

        /// <summary>
        /// Turns a cell's display string into a byte by exact match: ".0" to ".9" give 0 to 9, and
        /// "00" to "99" give 0 to 99. Both forms are accepted in every column, so a tenths string
        /// typed into an hour cell would still be taken.
        /// </summary>
        private byte GetByteFromCell(int row, int cell)
        {
            string val = "";

            // Same non-null precondition as in UpdateDay, since the whole value is compared as
            // text.
            val = EventGrid.Rows[row].Cells[cell].Value.ToString();
            if (val == ".0") return 0;
            if (val == ".1") return 1;
            if (val == ".2") return 2;
            if (val == ".3") return 3;
            if (val == ".4") return 4;
            if (val == ".5") return 5;
            if (val == ".6") return 6;
            if (val == ".7") return 7;
            if (val == ".8") return 8;
            if (val == ".9") return 9;
            if (val == "00") return 0;
            if (val == "01") return 1;
            if (val == "02") return 2;
            if (val == "03") return 3;
            if (val == "04") return 4;
            if (val == "05") return 5;
            if (val == "06") return 6;
            if (val == "07") return 7;
            if (val == "08") return 8;
            if (val == "09") return 9;
            if (val == "10") return 10;
            if (val == "11") return 11;
            if (val == "12") return 12;
            if (val == "13") return 13;
            if (val == "14") return 14;
            if (val == "15") return 15;
            if (val == "16") return 16;
            if (val == "17") return 17;
            if (val == "18") return 18;
            if (val == "19") return 19;
            if (val == "20") return 20;
            if (val == "21") return 21;
            if (val == "22") return 22;
            if (val == "23") return 23;
            if (val == "24") return 24;
            if (val == "25") return 25;
            if (val == "26") return 26;
            if (val == "27") return 27;
            if (val == "28") return 28;
            if (val == "29") return 29;
            if (val == "30") return 30;
            if (val == "31") return 31;
            if (val == "32") return 32;
            if (val == "33") return 33;
            if (val == "34") return 34;
            if (val == "35") return 35;
            if (val == "36") return 36;
            if (val == "37") return 37;
            if (val == "38") return 38;
            if (val == "39") return 39;
            if (val == "40") return 40;
            if (val == "41") return 41;
            if (val == "42") return 42;
            if (val == "43") return 43;
            if (val == "44") return 44;
            if (val == "45") return 45;
            if (val == "46") return 46;
            if (val == "47") return 47;
            if (val == "48") return 48;
            if (val == "49") return 49;
            if (val == "50") return 50;
            if (val == "51") return 51;
            if (val == "52") return 52;
            if (val == "53") return 53;
            if (val == "54") return 54;
            if (val == "55") return 55;
            if (val == "56") return 56;
            if (val == "57") return 57;
            if (val == "58") return 58;
            if (val == "59") return 59;
            if (val == "60") return 60;
            if (val == "61") return 61;
            if (val == "62") return 62;
            if (val == "63") return 63;
            if (val == "64") return 64;
            if (val == "65") return 65;
            if (val == "66") return 66;
            if (val == "67") return 67;
            if (val == "68") return 68;
            if (val == "69") return 69;
            if (val == "70") return 70;
            if (val == "71") return 71;
            if (val == "72") return 72;
            if (val == "73") return 73;
            if (val == "74") return 74;
            if (val == "75") return 75;
            if (val == "76") return 76;
            if (val == "77") return 77;
            if (val == "78") return 78;
            if (val == "79") return 79;
            if (val == "80") return 80;
            if (val == "81") return 81;
            if (val == "82") return 82;
            if (val == "83") return 83;
            if (val == "84") return 84;
            if (val == "85") return 85;
            if (val == "86") return 86;
            if (val == "87") return 87;
            if (val == "88") return 88;
            if (val == "89") return 89;
            if (val == "90") return 90;
            if (val == "91") return 91;
            if (val == "92") return 92;
            if (val == "93") return 93;
            if (val == "94") return 94;
            if (val == "95") return 95;
            if (val == "96") return 96;
            if (val == "97") return 97;
            if (val == "98") return 98;
            if (val == "99") return 99;
            // Anything else, such as "*", "7" without a leading zero, " 07" or "100", returns 255,
            // the wildcard the grid shows as "*". Bad input raises no error; it quietly turns the
            // field into a wildcard and, through the Update cascades, can clear the coarser fields
            // too.
            return 255;
        }
    }//end EventScheduleForm
}
