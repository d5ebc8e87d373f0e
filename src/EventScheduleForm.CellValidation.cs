/*
 * Validates each value committed to an EventGrid cell against the rule set picked by IDCode, then
 * stores a normalised form: a two-digit number, a weekday label, the "*" wildcard, or a fallback
 * after a modal warning. CellValueChanged is a single guard member of the form, shared by every
 * cell of the grid. A branch whose write changes the cell text sets it to true first. The write
 * raises the grid event again at once, and that nested call only clears the flag instead of
 * validating its own output. While Loading is true the handler does nothing, and an
 * ArgumentOutOfRangeException from the grid indexer ends it without a warning, a rewrite or a
 * change to the flag.
 */
using System;
using System.Windows.Forms;

namespace App.SerialMemory
{
	public partial class EventScheduleForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Validates and normalises the cell the user has just committed in EventGrid. IDCode
		/// selects the rule set, and e.ColumnIndex selects the field: 1 day, 2 hour, 3 minute, 4
		/// the sub-minute or fixed field, 5 output. Accepted single digits are padded to two
		/// characters, and wildcards are kept. Anything else triggers a modal warning and resets
		/// the cell to "*", or to "00" in the output column. Edits to column 0 or to columns above 5
		/// are left as entered.
		/// </summary>
		private void EventGrid_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// The Loading check wraps everything. Values placed in the grid while it is true keep
			// their text unvalidated, and CellValueChanged is neither read nor cleared until an
			// event arrives with Loading false.
			if (Loading == false)
			{
				// The empty initial value is never compared. Each case overwrites cellValue from
				// the grid before any test, and if that read throws, the catch leaves the case
				// before cellValue is used.
				string cellValue = "";
				// IDCode decides which columns are editable and their ranges. 16: day fixed, hour
				// 0-23, columns 3 and 4 0-59. 17 and 31: day 1-9, hour 0-23, columns 3 and 4 0-59.
				// 18: day and column 4 fixed, column 2 0-99, minute 0-59. 19: day fixed, column 2
				// 0-99, minute 0-59, column 4 ".0"-".9". 20: day fixed, column 2 0-99, columns 3
				// and 4 0-59. Any other value: columns 1-4 fixed. Output is 0-99 in every case.
				switch (IDCode)
				{
					// Rules for format 16: the day is fixed at "*", hour is 0-23, columns 3
					// and 4 are 0-59, and output is 0-99. Every column except output also accepts
					// "*".
					case SIX_DIGIT_TIME:
						// The try covers the whole SIX_DIGIT_TIME section. An
						// ArgumentOutOfRangeException raised by the grid indexer, when
						// e.ColumnIndex or e.RowIndex lies outside the grid, skips both validation
						// and the flag handling. Other exception types are not caught here and
						// leave the handler.
						try
						{
							// The text is read back through the indexer on every call, so a nested
							// event raised by a write further down reads the value just written.
							// ToString turns the cell object into the string that every comparison
							// below matches exactly.
							cellValue = EventGrid[e.ColumnIndex, e.RowIndex].Value.ToString();

							// False means the event comes from an edit, so the value is checked.
							// True means the event was raised by this handler's own rewrite, and
							// the else branch only clears the flag. Because the flag is one member
							// of the form, not one per cell, the next event from any cell consumes
							// a pending true.
							if (CellValueChanged == false)
							{
								// For this format the day column holds only "*".
								if (e.ColumnIndex == 1)
								{
									// Comparisons in this handler use string equality, which is
									// exact and ordinal. " *", "**" or "* " are not the wildcard
									// and fall through to the warning.
									if (cellValue == "*")
									{
										// Writes the identical "*" back without touching the flag,
										// so this branch changes neither the cell text nor the
										// guard.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Anything other than "*" is refused, even a digit that
										// another format would accept as a day. The message
										// box is modal, so the reset below happens only after the
										// user closes it.
										MessageBox.Show("This column may not be changed.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Raised before the reset because assigning Value makes
										// the grid raise CellValueChanged again during the
										// assignment. The nested call sees true, takes the else
										// branch and clears the flag, so the "*" written here is
										// not itself checked or warned about.
										CellValueChanged = true;
										// After the warning the day column returns to the
										// wildcard. For example, "3" typed here becomes "*", the
										// only value this format stores in column 1.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 2)
								{
									// Hour column for this format. The ten single-digit branches
									// pad by rewriting, from "0" becoming "00" up to "9" becoming
									// "09". The padded text differs from what was typed, so each
									// of them sets the flag before its write.
									if (cellValue == "0")
									{
										// With the flag raised, the nested event caused by writing
										// "00" clears the guard and returns. With the flag still
										// false, that nested call would run the hour checks again
										// as if it were a fresh edit.
										CellValueChanged = true;
										// Trace for "0": the flag goes true and this write stores
										// "00". The grid then calls the handler again, that call
										// finds the flag true and sets it false, and control
										// returns here and reaches the break with the flag clear.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										// A typed "2" and a typed "02" end up as the same stored
										// text. The first gets there through this rewrite, the
										// second through the two-digit branch below.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										// "9" is the last single digit handled here. "10" and
										// above reach the two-digit list, and for the hour only
										// "10" through "23" are in it.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
										|| cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
										|| cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
										|| cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23")
									{
										// A value already written with two digits, "00" to "23",
										// is stored as typed and the flag stays false. "24", "99",
										// "007" and "7 " with a trailing space are not in the list
										// and are rejected further down.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										// The wildcard is kept as is. Like the two-digit branch,
										// it writes unchanged text and sets no flag.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Reached by every other text, such as "24", "-1", "1.5"
										// or "twelve". The box is modal, so the cell still shows
										// the rejected text until the user presses OK, and only
										// then is the reset below performed.
										MessageBox.Show("Enter a number from 0 - 23 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// The reset below changes the cell text, so the guard is
										// raised first, for the same reason as in the padding
										// branches.
										CellValueChanged = true;
										// A rejected hour falls back to "*", the column's
										// wildcard. Only the output column uses "00" as its
										// fallback.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 3)
								{
									// Column 3 accepts 0-59 here, with the same padding and
									// wildcard as the hour column but a longer two-digit list.
									// "45" is kept and "60" is rejected.
									if (cellValue == "0")
									{
										CellValueChanged = true;
										// "0" is rewritten to "00" with the guard set first, so
										// the nested event from this write only clears the flag.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										// The single-digit branches end at "9". A value such as
										// "09" skips them and is matched by the two-digit list
										// instead.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// Two-digit values "00" through "59" are written back
										// unchanged, with the flag left false.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										// Wildcard kept unchanged, with no flag set.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Text outside 0-59 that is not "*", for example "60",
										// "5a" or "-0", triggers this warning before the reset.
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard raised before writing "*", so the nested event
										// does not check it again.
										CellValueChanged = true;
										// A rejected column 3 entry becomes "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 4)
								{
									// For this format column 4 uses the same 0-59 range as the
									// minute column, with the same padding and wildcard.
									if (cellValue == "0")
									{
										// Column 4 under SIX_DIGIT_TIME pads in the same way. "4"
										// is stored as "04" after one nested event that clears the
										// flag.
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// Two-digit "00" to "59" is kept unchanged. Three-digit or
										// signed text falls through to the warning.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// The prompt and the "*" fallback match column 3 exactly,
										// so both 0-59 columns give the user the same message.
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										// Rejected column 4 entries become "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 5)
								{
									// Output column, 0-99 with no wildcard. "4" becomes "04"; "100"
									// and "*" are rejected.
									if (cellValue == "0")
									{
										// Output "0" becomes "00" through the same
										// guard-then-write sequence as the other columns.
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										// Output "7" is stored as "07". After the nested event the
										// flag is back to false before this call reaches the
										// break.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// Two-digit 00-99 output kept as typed.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else
									{
										// The output column has no wildcard in any format. An
										// invalid output, including "*", is therefore reset to "00"
										// rather than to "*".
										MessageBox.Show("Enter a number from 0 - 99.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Raised ahead of the "00" write, so the nested event
										// leaves "00" unvalidated and clears the guard.
										CellValueChanged = true;
										// "00" is the output fallback because "*" is not a valid
										// output.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
								}
							}
							else
							{
								// This is the nested pass triggered by a rewrite, or any event
								// that arrives while the flag is still true. The flag is cleared
								// and the cell keeps whatever text it holds, valid or not. The
								// outer call then resumes after its own write and breaks.
								CellValueChanged = false;
							}
							// A C# switch section may not fall through into the next case label,
							// so this break is required. It ends the section with the flag as the
							// branches left it.
							break;
						}
						catch (ArgumentOutOfRangeException)
						{
							// Leaving through the catch also skips the flag handling. A true flag
							// stays true and is consumed by the next event from any cell.
							break;
						}
					// Rules for format 17: this is the only format besides 31 whose day
					// column can be edited.
					case SEVEN_DIGIT_TIME:
						// The SEVEN_DIGIT_TIME section has the same try, read and guard structure
						// as the section above. It differs in the day column, which takes the
						// digits 1-9 and stores a labelled text.
						try
						{
							// For the day column, a nested call reads a label such as "6: Sat"
							// that the outer call has just written.
							cellValue = EventGrid[e.ColumnIndex, e.RowIndex].Value.ToString();

							// Same guard test as above. A rewrite in this section sets the flag,
							// and the nested event it raises takes the else branch.
							if (CellValueChanged == false)
							{
								// Each of the digits 1-9 is rewritten to its label and "*" is
								// kept. Everything else is refused, including "0", "10" and label
								// text such as "4: Thu" committed as input.
								if (e.ColumnIndex == 1)
								{
									// "1" is replaced by "1: Mon". The stored text differs from
									// the typed text, so the flag is set before the write.
									if (cellValue == "1")
									{
										CellValueChanged = true;
										// Trace: the user commits "1" and this write stores "1:
										// Mon". The nested event finds the flag true and clears
										// it, so no check runs on the label.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "1: Mon";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "2: Tue";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "3: Wed";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "4: Thu";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "5: Fri";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "6: Sat";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										// "7" is the last single day. "8" and "9" below map to
										// grouped labels.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "7: Sun";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										// "8" stores the grouped label "8: M-F", with the guard
										// set first as for single days.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "8: M-F";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										// "9" stores "9: S-S", the last digit mapped. Any
										// two-digit text is rejected in this column.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "9: S-S";
									}
									else if (cellValue == "*")
									{
										// The wildcard is written back unchanged and the flag
										// stays false, as in the other columns.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// The prompt spells out the same digit-to-label mapping
										// that the branches above apply. Its "\n\r" pairs put each
										// entry on its own line in the box.
										MessageBox.Show("Enter a number from 1 - 9 or *.\n\r1 = Monday\n\r2 = Tuesday\n\r3 = Wednesday\n\r4 = Thursday\n\r5 = Friday\n\r6 = Saturday\n\r7 = Sunday\n\r8 = Monday - Friday\n\r9 = Saturday - Sunday\n\r* = Wildcard", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard raised before the "*" reset, so the nested event
										// does not run the day check on it.
										CellValueChanged = true;
										// A refused day, such as "0", "10" or a typed "Mon",
										// becomes "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 2)
								{
									// Hour column for format 17, 0-23 or "*", with single
									// digits padded: "0" becomes "00".
									if (cellValue == "0")
									{
										// Hour column under SEVEN_DIGIT_TIME: "0" becomes "00"
										// through the guard-then-write sequence used throughout.
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23")
									{
										// Two-digit hours "00" to "23" are stored as typed, with
										// the flag untouched.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Shown for "24" and above, for signed or decimal text,
										// and for anything else that is neither a listed hour nor
										// "*".
										MessageBox.Show("Enter a number from 0 - 23 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										// A rejected hour becomes "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 3)
								{
									// Column 3 under SEVEN_DIGIT_TIME accepts 0-59 with padding.
									// "30" is kept and "5" becomes "05".
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// Two-digit "00" to "59" is kept.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Warning for entries outside 0-59, after which the cell
										// becomes "*".
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 4)
								{
									// Column 4 for format 17 has the same 0-59 rule and
									// padding as the minute column.
									if (cellValue == "0")
									{
										// Column 4 pads "0" to "00" in the same way as column 3.
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// Two-digit values "00" to "59" are stored unchanged.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Refusal for column 4, followed by the "*" reset with the
										// guard set.
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 5)
								{
									// Output column, 0-99 and no wildcard; "3" becomes "03".
									if (cellValue == "0")
									{
										// Output "0" becomes "00" under SEVEN_DIGIT_TIME as well.
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// Two-digit output kept as entered.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else
									{
										// Reached by "100", "*", "-5" and any other text outside
										// the two-digit list.
										MessageBox.Show("Enter a number from 0 - 99.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Flag set before the fallback write, so the nested event
										// consumes it.
										CellValueChanged = true;
										// Falls back to "00" because the output column has no
										// wildcard.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
								}
							}
							else
							{
								// Nested pass after a rewrite in this section. It clears the flag
								// and leaves the label or padded value in place.
								CellValueChanged = false;
							}
							// Ends the SEVEN_DIGIT_TIME section.
							break;
						}
						catch (ArgumentOutOfRangeException)
						{
							// Out-of-range indexes end the section silently, with the flag
							// unchanged.
							break;
						}
					// Rules for format 18: day and column 4 are fixed at "*", column 2 accepts
					// 0-99 instead of 0-23, minute is 0-59, and output is 0-99.
					case FOUR_DIGIT_TIMER:
						// FOUR_DIGIT_TIMER has two locked columns, 1 and 4, and a wider 0-99 range
						// in column 2. The guard protocol is the same as in the sections above.
						try
						{
							// Reads the committed text that is matched exactly below.
							cellValue = EventGrid[e.ColumnIndex, e.RowIndex].Value.ToString();

							// Guard test as in the other sections.
							if (CellValueChanged == false)
							{
								// Day column is fixed at "*" for this format.
								if (e.ColumnIndex == 1)
								{
									// Only "*" is accepted in the day column, and it is written
									// back unchanged.
									if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Any other text, digits included, is refused with a modal
										// warning.
										MessageBox.Show("This column may not be changed.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Flag set before the reset, because the reset changes the
										// text.
										CellValueChanged = true;
										// The day column returns to "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 2)
								{
									// Column 2 in this section takes 0-99 instead of 0-23. "45"
									// and "99" are kept and "100" is refused. Single digits are
									// padded as elsewhere, so "6" becomes "06".
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// Two-digit "00" to "99" is stored as typed.
										// Three-character text such as "100" or "099" is not in
										// the list.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										// The wildcard is kept in column 2 for this format.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// The prompt states 0-99 with a wildcard, matching the
										// checks above.
										MessageBox.Show("Enter a number from 0 - 99 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard set before the reset write.
										CellValueChanged = true;
										// Refused column 2 entries become "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 3)
								{
									// Column 3 under FOUR_DIGIT_TIMER keeps the 0-59 range. "59"
									// passes and "60" is refused.
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// Two-digit "00" to "59" is kept with the flag false.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Warning, then the cell is reset to "*".
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 4)
								{
									// Column 4 is fixed at "*" for this format.
									if (cellValue == "*")
									{
										// Column 4 is locked here. "*" is written back unchanged
										// and no flag is set.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Any value other than "*", including a well-formed "30",
										// is refused for column 4 in this format.
										MessageBox.Show("This column may not be changed.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Flag set before the reset, since the reset changes the
										// text.
										CellValueChanged = true;
										// Column 4 returns to "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 5)
								{
									// Output column, 0-99 and no wildcard; "8" becomes "08".
									if (cellValue == "0")
									{
										// Output "0" becomes "00" with the guard set first.
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// Two-digit output kept.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else
									{
										// "*" is rejected here even though other columns of this
										// format accept it.
										MessageBox.Show("Enter a number from 0 - 99.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Flag set before the "00" fallback write, so the nested
										// event clears it.
										CellValueChanged = true;
										// Output fallback is "00".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
								}
							}
							else
							{
								// Nested pass: clears the guard and leaves the rewritten text.
								CellValueChanged = false;
							}
							// Ends the FOUR_DIGIT_TIMER section.
							break;
						}
						catch (ArgumentOutOfRangeException)
						{
							// Index errors leave the flag untouched.
							break;
						}
					// Rules for format 19: day fixed, column 2 0-99, minute 0-59, column 4
					// tenths ".0"-".9", output 0-99. Every column except output also accepts "*".
					case FIVE_DIGIT_TIMER:
						// FIVE_DIGIT_TIMER matches FOUR_DIGIT_TIMER in columns 1 to 3 and in the
						// output. Column 4 takes a tenths value instead of being locked.
						try
						{
							// Reads the committed text for the exact matches below.
							cellValue = EventGrid[e.ColumnIndex, e.RowIndex].Value.ToString();

							// Guard test shared with the other sections.
							if (CellValueChanged == false)
							{
								// The day column is locked to "*", as in the section above.
								if (e.ColumnIndex == 1)
								{
									// "*" is written back unchanged.
									if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Every other day text is refused.
										MessageBox.Show("This column may not be changed.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard set because the reset changes the text.
										CellValueChanged = true;
										// The day column returns to "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 2)
								{
									// Column 2 takes 0-99 with padding, so "3" becomes "03".
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// Two-digit "00" to "99" is kept unchanged.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Prompt for column 2, followed by the "*" reset.
										MessageBox.Show("Enter a number from 0 - 99 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 3)
								{
									// Column 3 takes 0-59 with padding, as in the other formats.
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// Two-digit minutes "00" to "59" are kept.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Warning for column 3 before the "*" reset.
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 4)
								{
									// Column 4 accepts only the ten strings ".0" to ".9", exactly
									// as typed. There is no padding branch, so the flag is not set
									// on success. ".5" is kept, while "5", "0.5", ".50" or "5."
									// fall through to the warning.
									if (cellValue == ".0" || cellValue == ".1" || cellValue == ".2" || cellValue == ".3" || cellValue == ".4" || cellValue == ".5"
										|| cellValue == ".6" || cellValue == ".7" || cellValue == ".8" || cellValue == ".9")
									{
										// Stores the tenths value unchanged, with the flag still
										// false.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										// The wildcard is also valid in the tenths column.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// The prompt names the tenths range.
										MessageBox.Show("Enter a number from .0 - .9 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard set, since "*" differs from the rejected text.
										CellValueChanged = true;
										// Refused tenths become "*"; for example, "5" typed
										// without the point.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 5)
								{
									// Output column, 0-99 and no wildcard; "1" becomes "01".
									if (cellValue == "0")
									{
										// Output "0" becomes "00".
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// Two-digit output kept.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else
									{
										MessageBox.Show("Enter a number from 0 - 99.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard set before the "00" fallback.
										CellValueChanged = true;
										// Output fallback "00".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
								}
							}
							else
							{
								// The nested call triggered by a rewrite clears the flag here.
								CellValueChanged = false;
							}
							// Ends the FIVE_DIGIT_TIMER section.
							break;
						}
						catch (ArgumentOutOfRangeException)
						{
							// Index errors end the section silently.
							break;
						}
					// Rules for format 20: day fixed, column 2 0-99, minute 0-59, column 4
					// 0-59, output 0-99.
					case SIX_DIGIT_TIMER:
						// SIX_DIGIT_TIMER locks column 1, takes 0-99 in column 2, 0-59 in columns
						// 3 and 4, and 0-99 in the output.
						try
						{
							// Reads the committed text, as in the other sections.
							cellValue = EventGrid[e.ColumnIndex, e.RowIndex].Value.ToString();

							// Same guard test.
							if (CellValueChanged == false)
							{
								// Day column, locked to "*".
								if (e.ColumnIndex == 1)
								{
									// "*" is kept unchanged.
									if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Any other day value is refused.
										MessageBox.Show("This column may not be changed.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard set before resetting.
										CellValueChanged = true;
										// The day column returns to "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 2)
								{
									// Column 2 takes 0-99. "0" becomes "00", "75" is kept.
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// "00" to "99" is stored as typed.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Prompt for column 2, then the "*" reset.
										MessageBox.Show("Enter a number from 0 - 99 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 3)
								{
									// Column 3 takes 0-59 with padding.
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// "00" to "59" is kept unchanged.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Warning for column 3 before the "*" reset.
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 4)
								{
									// Column 4 uses the same 0-59 rule as column 3 in this format:
									// "8" becomes "08".
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// Two-digit "00" to "59" is kept.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Warning for column 4, then the "*" reset with the guard
										// set.
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 5)
								{
									// Output column, 0-99 and no wildcard.
									if (cellValue == "0")
									{
										// Output "0" becomes "00".
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// Two-digit output kept.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else
									{
										MessageBox.Show("Enter a number from 0 - 99.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard set before the output fallback write.
										CellValueChanged = true;
										// Output fallback "00".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
								}
							}
							else
							{
								// The nested pass clears the guard.
								CellValueChanged = false;
							}
							// Ends the SIX_DIGIT_TIMER section.
							break;
						}
						catch (ArgumentOutOfRangeException)
						{
							// Index errors end the section without touching the flag.
							break;
						}
					// Event type 31 uses the same rules as 17: a labelled day 1-9, hour 0-23,
					// columns 3 and 4 0-59, output 0-99.
					case NO_TIME_CODE_INFO:
						// NO_TIME_CODE_INFO repeats the structure and ranges of the
						// SEVEN_DIGIT_TIME section, including the labelled day column.
						try
						{
							// Reads the committed text, or a label just written by the outer call
							// during a nested pass.
							cellValue = EventGrid[e.ColumnIndex, e.RowIndex].Value.ToString();

							// Same guard test.
							if (CellValueChanged == false)
							{
								if (e.ColumnIndex == 1)
								{
									// Same digit-to-label mapping as for format 17. The label
									// text is written while the flag is set and is not itself
									// accepted as input.
									if (cellValue == "1")
									{
										// Guard set before replacing "1" with its label.
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "1: Mon";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "2: Tue";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "3: Wed";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "4: Thu";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										// "5" becomes "5: Fri" through one rewrite and one nested
										// event.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "5: Fri";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "6: Sat";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "7: Sun";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										// "8" stores the grouped label "8: M-F".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "8: M-F";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										// "9" stores "9: S-S", the last mapped digit.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "9: S-S";
									}
									else if (cellValue == "*")
									{
										// The wildcard is kept unchanged.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// The prompt lists the same mapping as the
										// SEVEN_DIGIT_TIME section.
										MessageBox.Show("Enter a number from 1 - 9 or *.\n\r1 = Monday\n\r2 = Tuesday\n\r3 = Wednesday\n\r4 = Thursday\n\r5 = Friday\n\r6 = Saturday\n\r7 = Sunday\n\r8 = Monday - Friday\n\r9 = Saturday - Sunday\n\r* = Wildcard", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard set before the "*" reset.
										CellValueChanged = true;
										// A refused day, such as "0" or "10", becomes "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 2)
								{
									// Hour column, 0-23 with padding: "0" becomes "00".
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23")
									{
										// Two-digit hours "00" to "23" are kept.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Shown for "24" and above or any other text that is not
										// "*".
										MessageBox.Show("Enter a number from 0 - 23 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										// A rejected hour becomes "*".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 3)
								{
									// Column 3 takes 0-59 with padding.
									if (cellValue == "0")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// Two-digit "00" to "59" is kept.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Warning for column 3, then the "*" reset.
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 4)
								{
									// Column 4 takes 0-59 or "*" for this format.
									if (cellValue == "0")
									{
										// "0" in column 4 is padded to "00".
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59")
									{
										// Two-digit "00" to "59" is stored unchanged.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Warning for column 4, then the "*" reset with the guard
										// set.
										MessageBox.Show("Enter a number from 0 - 59 or *.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 5)
								{
									// Output column, 0-99 and no wildcard.
									if (cellValue == "0")
									{
										// Output "0" becomes "00".
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// Two-digit output kept.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else
									{
										// Invalid output, including "*", is refused.
										MessageBox.Show("Enter a number from 0 - 99.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard set before the "00" fallback.
										CellValueChanged = true;
										// Output fallback "00".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
								}
							}
							else
							{
								// The nested pass clears the flag.
								CellValueChanged = false;
							}
							// Ends the NO_TIME_CODE_INFO section.
							break;
						}
						catch (ArgumentOutOfRangeException)
						{
							// Index errors end the section silently.
							break;
						}
					// Any IDCode not listed above: columns 1-4 hold only "*", and only the output
					// column can be edited.
					default:
						// Used for every IDCode without its own case label. Columns 1 to 4 accept
						// only "*", and only the output column can hold a number.
						try
						{
							// Reads the committed text for exact matching.
							cellValue = EventGrid[e.ColumnIndex, e.RowIndex].Value.ToString();

							// Same guard test as in the other sections.
							if (CellValueChanged == false)
							{
								// The day column accepts only "*".
								if (e.ColumnIndex == 1)
								{
									// "*" is the only accepted value in columns 1 to 4 under this
									// section.
									if (cellValue == "*")
									{
										// Written back unchanged, with no flag.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Unlike the other formats, this reject path resets
										// the cell without setting the flag first. Any event
										// raised by the write is checked again and meets the "*"
										// branch above.
										MessageBox.Show("This column may not be changed.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// The wildcard is the only text columns 1 to 4 are reset
										// to in this section.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 2)
								{
									// Column 2 also accepts only "*" for these formats, so no
									// hour can be entered.
									if (cellValue == "*")
									{
										// "*" is kept unchanged.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Any other text in column 2 is refused, including a valid
										// hour such as "12".
										MessageBox.Show("This column may not be changed.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Written with the flag still false, as in the day column
										// reset of this section.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 3)
								{
									// Column 3 is locked to "*".
									if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Any other text in column 3 is refused.
										MessageBox.Show("This column may not be changed.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Reset to "*" with the flag still false.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 4)
								{
									// Column 4 is locked to "*".
									if (cellValue == "*")
									{
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
									else
									{
										// Any other text in column 4 is refused.
										MessageBox.Show("This column may not be changed.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Reset to "*" with the flag still false.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "*";
									}
								}
								else if (e.ColumnIndex == 5)
								{
									// Output is the one editable column for these formats:
									// 0-99, no wildcard, single digits padded.
									if (cellValue == "0")
									{
										// Output "0" becomes "00" with the guard set first, as in
										// every other section.
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
									else if (cellValue == "1")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "01";
									}
									else if (cellValue == "2")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "02";
									}
									else if (cellValue == "3")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "03";
									}
									else if (cellValue == "4")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "04";
									}
									else if (cellValue == "5")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "05";
									}
									else if (cellValue == "6")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "06";
									}
									else if (cellValue == "7")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "07";
									}
									else if (cellValue == "8")
									{
										CellValueChanged = true;
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "08";
									}
									else if (cellValue == "9")
									{
										CellValueChanged = true;
										// "9" is padded to "09". Larger values go to the two-digit
										// list below.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "09";
									}
									else if (cellValue == "00" || cellValue == "01" || cellValue == "02" || cellValue == "03" || cellValue == "04" || cellValue == "05"
											 || cellValue == "06" || cellValue == "07" || cellValue == "08" || cellValue == "09" || cellValue == "10" || cellValue == "11"
											 || cellValue == "12" || cellValue == "13" || cellValue == "14" || cellValue == "15" || cellValue == "16" || cellValue == "17"
											 || cellValue == "18" || cellValue == "19" || cellValue == "20" || cellValue == "21" || cellValue == "22" || cellValue == "23"
											 || cellValue == "24" || cellValue == "25" || cellValue == "26" || cellValue == "27" || cellValue == "28" || cellValue == "29"
											 || cellValue == "30" || cellValue == "31" || cellValue == "32" || cellValue == "33" || cellValue == "34" || cellValue == "35"
											 || cellValue == "36" || cellValue == "37" || cellValue == "38" || cellValue == "39" || cellValue == "40" || cellValue == "41"
											 || cellValue == "42" || cellValue == "43" || cellValue == "44" || cellValue == "45" || cellValue == "46" || cellValue == "47"
											 || cellValue == "48" || cellValue == "49" || cellValue == "50" || cellValue == "51" || cellValue == "52" || cellValue == "53"
											 || cellValue == "54" || cellValue == "55" || cellValue == "56" || cellValue == "57" || cellValue == "58" || cellValue == "59"
											 || cellValue == "60" || cellValue == "61" || cellValue == "62" || cellValue == "63" || cellValue == "64" || cellValue == "65"
											 || cellValue == "66" || cellValue == "67" || cellValue == "68" || cellValue == "69" || cellValue == "70" || cellValue == "71"
											 || cellValue == "72" || cellValue == "73" || cellValue == "74" || cellValue == "75" || cellValue == "76" || cellValue == "77"
											 || cellValue == "78" || cellValue == "79" || cellValue == "80" || cellValue == "81" || cellValue == "82" || cellValue == "83"
											 || cellValue == "84" || cellValue == "85" || cellValue == "86" || cellValue == "87" || cellValue == "88" || cellValue == "89"
											 || cellValue == "90" || cellValue == "91" || cellValue == "92" || cellValue == "93" || cellValue == "94" || cellValue == "95"
											 || cellValue == "96" || cellValue == "97" || cellValue == "98" || cellValue == "99")
									{
										// Two-digit output kept as typed.
										EventGrid[e.ColumnIndex, e.RowIndex].Value = cellValue;
									}
									else
									{
										// Reached by "100", "*", signed text or any other value
										// outside 0-99.
										MessageBox.Show("Enter a number from 0 - 99.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										// Guard raised before the "00" write, so the nested event
										// clears it.
										CellValueChanged = true;
										// Unlike the other columns of this case, the output reset
										// does set the flag before writing "00".
										EventGrid[e.ColumnIndex, e.RowIndex].Value = "00";
									}
								}
							}
							else
							{
								// Clears the guard set by the output rewrite.
								CellValueChanged = false;
							}
							// Ends the default section. No code runs after the switch, so the
							// handler returns here.
							break;
						}
						catch (ArgumentOutOfRangeException)
						{
							// Index errors end the default section without a warning or a flag
							// change.
							break;
						}
				}
			}
		}
	}
}
