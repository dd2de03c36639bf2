/*
 * Reads half-hour slices of group counter values from an SSDU device and shows them as a tree in a
 * list view. Read checks the device software version and sizes the slice array from the date range
 * and mode. It then reads the group counter configuration and each group's member counters, and
 * only after that walks the half-hour slots, requesting values in chunks of up to 11 counters. The
 * results stay in srezForAll and grEpCfg, which UpdateUI renders; the view options re-render that
 * stored data without another device read, and the context menu saves the rendered rows as CSV.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SSDUUtil
{
	public partial class FrameSovMax : BazeFrame
	{


		/// <summary>
		/// Set true only at the end of a complete Read. UpdateUI shows no rows while it is false,
		/// which also covers the calls made before any Read when the constructor selects combo box
		/// items.
		/// </summary>
		bool modelReady = false;
		/// <summary>
		/// One entry per slice read, in time order. Entries past the last slice read stay null, and
		/// the loops over it stop at the first null.
		/// </summary>
		public MSrezForAll[] srezForAll = null;
		/// <summary>
		/// Group configurations indexed by group number, each holding its member counters; slice
		/// data in srezForAll uses the same group and member indices.
		/// </summary>
		public MGrEpCfg[] grEpCfg = null;

		/// <summary>
		/// Конструктор.
		/// </summary>
		public FrameSovMax()
		{
			InitializeComponent();

			this.isR = true;
			this.isW = this.isC = false;

			// The latest selectable time is the start of the last finished half hour: now rounded
			// down to a half hour, minus 30 minutes, so 14:47 gives 14:00. The range reaches back
			// 60 days, and From defaults to midnight of that latest day.
			DateTime time = DateTime.Now;
			time = new DateTime(time.Year, time.Month, time.Day, time.Hour, 30 * (time.Minute / 30), 0);
			time = time.AddMinutes(-30);
			DateTime SrezTimeAllMin = time.AddDays(-60);
			DateTime SrezTimeAllMax = time;
			dateTimePicker_SrezFrom.MinDate = SrezTimeAllMin;
			dateTimePicker_SrezFrom.MaxDate = SrezTimeAllMax;
			dateTimePicker_SrezFrom.Value = new DateTime(time.Year, time.Month, time.Day, 0, 0, 0);
			dateTimePicker_SrezTo.MinDate = SrezTimeAllMin;
			dateTimePicker_SrezTo.MaxDate = SrezTimeAllMax;
			dateTimePicker_SrezTo.Value = time;
			
			// Setting these indices raises the SelectedIndexChanged handlers wired in
			// InitializeComponent: the view type sets the column titles, and read mode 1 switches
			// the pickers to whole-day formats and shows the window controls.
			comboBoxViewType.SelectedIndex = 0;
			comboBoxReadMode.SelectedIndex = 1;
			
			System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
			toolTip.SetToolTip(this.buttonReloadTo, "Обновить время интерфейса");
			
			modelReady = false;
		}//FrameSovMax
		
		public override void Read(SSDUDrv rd)
		{
			// Cleared first so that no later UpdateUI shows earlier data unless this read
			// completes.
			modelReady = false;
			
			listBoxDbg.Items.Clear();
			
			rd.OpName = "Чтение версии";
			float ver = rd.GetSoftVerFlt();
			// Versions below 3.025 return before anything is allocated, leaving srezForAll and
			// grEpCfg as they were.
			if (ver < 3.025F)
			{
				MessageBox.Show("Недоступно в данной версии ССДУ!!!");
				return;
			}//if
			
			// Number of slices to allocate. The read loop below stops once the array is full, and
			// unused entries stay null, so this count bounds what is read.
			int srezForAllCnt = 0;
			
			if (this.comboBoxReadMode.SelectedIndex == 0)
			{
				// Counted from the start rounded down to the half-hour, as the read loop starts. The
				// 10-second nudge keeps a "To" value that sits exactly on a half-hour from
				// being truncated one slot short by floating division; the +1 counts both ends,
				// e.g. 00:00..01:00 gives 2+1 = 3 slices. An end before the start gives none.
				DateTime from30 = this.dateTimePicker_SrezFrom.Value;
				from30 = new DateTime(from30.Year, from30.Month, from30.Day, from30.Hour, 30 * (from30.Minute / 30), 0);
				TimeSpan ts = this.dateTimePicker_SrezTo.Value.AddSeconds(10) - from30;
				srezForAllCnt = (int)(ts.TotalMinutes / 30.0);
				srezForAllCnt += 1;
				srezForAllCnt = Math.Max(0, srezForAllCnt);
			}
			else
			{
				// Slots per day summed over the enabled windows.
				int cnt = 0;
				if (this.checkBoxSovMax_Low.Checked)
				{
					// Half-hour slots inside the window, start included and end excluded, as the
					// read loop selects them, so 08:00..11:00 gives 6, 08:00..08:20 gives 1 and an
					// end earlier than the start gives 0.
					cnt += Math.Max(0, (int)Math.Ceiling(this.dateTimePicker_LowEnd.Value.TimeOfDay.TotalMinutes / 30.0)
						- (int)Math.Ceiling(this.dateTimePicker_LowStart.Value.TimeOfDay.TotalMinutes / 30.0));
				}
				if (this.checkBoxSovMax_High.Checked)
				{
					cnt += Math.Max(0, (int)Math.Ceiling(this.dateTimePicker_HighEnd.Value.TimeOfDay.TotalMinutes / 30.0)
						- (int)Math.Ceiling(this.dateTimePicker_HighStart.Value.TimeOfDay.TotalMinutes / 30.0));
				}
				// Whole days from From's date through To's date, both included, so pickers one day
				// apart give 2 days, and with 12 slots a day that gives 24 slices.
				TimeSpan tsAll = this.dateTimePicker_SrezTo.Value.Date.AddDays(1) - this.dateTimePicker_SrezFrom.Value.Date.AddDays(0);
				if (tsAll.TotalDays >= 0)
				{
					srezForAllCnt = cnt * (int)tsAll.TotalDays;
				}//if
			}//if
			
			srezForAll = new MSrezForAll[srezForAllCnt];
			
			this.listBoxDbg.Items.Add("srezForAll - " + srezForAll.Length);
			
			rd.OpName = "Чтение количества групповых счетчиков";
			byte[] dataIn = new byte[] { 0 };
			// A one-byte request holding 0 returns the group counter count as a little-endian
			// 32-bit value in the first four bytes.
			byte[] dataOut = rd.GetSSDU(TypePrmSSDU.tpssGroupEp, TypeActSSDU.actRead, dataIn);
			uint grNodeCnt = dataOut[0];
			grNodeCnt += ((uint)dataOut[1] << 8);
			grNodeCnt += ((uint)dataOut[2] << 16);
			grNodeCnt += ((uint)dataOut[3] << 24);
			//номера счетчиков в запросах передаются одним байтом
			if (grNodeCnt > byte.MaxValue + 1)
			{
				grNodeCnt = byte.MaxValue + 1;
			}//if
			grEpCfg = new MGrEpCfg[grNodeCnt];
			this.listBoxDbg.Items.Add("GrNodeCnt: " + grNodeCnt);
			//список групповых счетчиков есть в конфигурациях групп...
			int from = 0;
			// Configurations are requested in chunks of 11 indices, from..from+10, clipped to the
			// last index. With 25 groups the requests cover 0..10, 11..21 and 22..24, and the loop
			// ends when from passes the last index at the from > to check. A zero count sends no
			// request.
			while (grNodeCnt > 0)
			{ 
				int to = from + 10;
				if (to >= grNodeCnt)
				{
					to = (int)grNodeCnt - 1;
				}//if
				if (from > to || to > 255)
				{
					break;
				}//if
				rd.OpName = "Чтение групповых счетчиков [" + from + ".." + to + "]";
				byte queryType_grEp = 1;
				byte groupID = 1;
				// Chunk indices are cast to bytes here, which is why the count is capped at 256
				// and any index above 255 stops the loop.
				QSet q_subEpN = new QSetT1((byte)from, (byte)to);
				ushort RegN = 3;
				byte RegIdx_AztoRet = 0;
				byte ExtAddr = 0;
				byte BlockN = 0;

				// The size is the fixed fields plus the length SendToStream reports for a null
				// buffer. The layout is type, group ID, the index set, the register number as two
				// little-endian bytes, then three zero bytes.
				dataIn = new byte[1 + 1 + q_subEpN.SendToStream(null, 0) + 2 + 1 + 1 + 1];
				int idx1 = 0;
				dataIn[idx1++] = queryType_grEp;
				dataIn[idx1++] = groupID;
				idx1 += q_subEpN.SendToStream(dataIn, idx1);
				dataIn[idx1++] = (byte)((RegN >> 0) & 0xFF);//RN_LSB;
				dataIn[idx1++] = (byte)((RegN >> 8) & 0xFF);//RN_MSB;
				dataIn[idx1++] = RegIdx_AztoRet;
				dataIn[idx1++] = ExtAddr;
				dataIn[idx1++] = BlockN;

				dataOut = rd.GetSSDU(TypePrmSSDU.tpssGroupEp, TypeActSSDU.actRead, dataIn);

				// The reply holds one record per counter, back to back: a configuration, whose
				// consumed length FromStream returns to advance idx2, then a little-endian 32-bit
				// member count.
				int idx2 = 0;
				for (int idx = from; idx <= to; idx++)
				{
					grEpCfg[idx] = new MGrEpCfg();
					grEpCfg[idx].grEpCfg = new MEpCfg();
					idx2 += grEpCfg[idx].grEpCfg.FromStream(dataOut, idx2, 10);
					//------------
					uint grNodeSubCnt = dataOut[idx2++];
					grNodeSubCnt += ((uint)dataOut[idx2++] << 8);
					grNodeSubCnt += ((uint)dataOut[idx2++] << 16);
					grNodeSubCnt += ((uint)dataOut[idx2++] << 24);
					if (grNodeSubCnt > byte.MaxValue + 1)
					{
						grNodeSubCnt = byte.MaxValue + 1;
					}//if
					// Only sized here; the member configurations are filled by the next loop.
					grEpCfg[idx].subEpCfg = new MEpCfg[grNodeSubCnt];
				}//for idx
				
				if (to >= grNodeCnt) break;
				from = to + 1;
			}//while
			// For each group, member configurations are read in the same 11-index chunks, with the
			// group number sent as a QSetT0 and the member range as a QSetT1. Groups with no
			// members send nothing.
			for (int idxgr = 0; idxgr < grEpCfg.Length; idxgr++)
			{
				from = 0;
				while (grEpCfg[idxgr].subEpCfg.Length > 0)
				{ 
					int to = from + 10;
					if (to >= grEpCfg[idxgr].subEpCfg.Length)
					{
						to = grEpCfg[idxgr].subEpCfg.Length - 1;
					}//if
					if (from > to || to > 255)
					{
						break;
					}//if
					rd.OpName = "Чтение счетчиков группы [" + idxgr + "] - [" + from + ".." + to + "]";
					byte queryType_subEp = 2;
					byte groupID = 1;
					QSet q_grEpN = new QSetT0((byte)idxgr);
					QSet q_subEpN = new QSetT1((byte)from, (byte)to);
					byte RegN = 0;
					byte RegIdx_AztoRet = 0;
					byte ExtAddr = 0;
					byte BlockN = 0;

					// Here the register number takes a single byte, unlike the two-byte field in
					// the group request.
					dataIn = new byte[1 + 1 + q_grEpN.SendToStream(null, 0) + q_subEpN.SendToStream(null, 0) + 1 + 1 + 1 + 1];
					int idx1 = 0;
					dataIn[idx1++] = queryType_subEp;
					dataIn[idx1++] = groupID;
					idx1 += q_grEpN.SendToStream(dataIn, idx1);
					idx1 += q_subEpN.SendToStream(dataIn, idx1);
					dataIn[idx1++] = RegN;
					dataIn[idx1++] = RegIdx_AztoRet;
					dataIn[idx1++] = ExtAddr;
					dataIn[idx1++] = BlockN;

					dataOut = rd.GetSSDU(TypePrmSSDU.tpssGroupEp, TypeActSSDU.actRead, dataIn);

					int idx2 = 0;
					for (int idx = from; idx <= to; idx++)
					{
						grEpCfg[idxgr].subEpCfg[idx] = new MEpCfg();
						idx2 += grEpCfg[idxgr].subEpCfg[idx].FromStream(dataOut, idx2);
					}//for idx
					
					if (to >= grEpCfg[idxgr].subEpCfg.Length) break;
					from = to + 1;
				}//while
			}//for idxgr
			// Debug dump into the hidden list box: each group's serial number as hyphen-separated
			// hex, its member count, then each member's serial.
			for (int idxgr = 0; idxgr < grEpCfg.Length; idxgr++)
			{
				String s;
				s = BitConverter.ToString(grEpCfg[idxgr].grEpCfg.serNum, 0) + ";";
				s += grEpCfg[idxgr].subEpCfg.Length;
				this.listBoxDbg.Items.Add(s);
				for (int idx = 0; idx < grEpCfg[idxgr].subEpCfg.Length; idx++)
				{
					this.listBoxDbg.Items.Add("   " + BitConverter.ToString(grEpCfg[idxgr].subEpCfg[idx].serNum, 0));
				}//for idx
			}//for idxgr
			
			//===================

			DateTime SrezFrom = this.dateTimePicker_SrezFrom.Value;
			// The slot loop starts at From rounded down to a half hour, the same start the slice
			// count uses.
			SrezFrom = new DateTime(SrezFrom.Year, SrezFrom.Month, SrezFrom.Day, SrezFrom.Hour, 30 * (SrezFrom.Minute / 30), 0);
			DateTime SrezTo = this.dateTimePicker_SrezTo.Value.AddSeconds(10);
			// In mode 1 the loop runs to midnight after To's date, so the whole last day is
			// scanned and the window checks below choose the slots.
			if (this.comboBoxReadMode.SelectedIndex != 0)
			{
				SrezTo = SrezTo.Date.AddDays(1);
			}//if
			this.listBoxDbg.Items.Add("SrezE From: " + SrezFrom.ToString("yyyy.MM.dd HH:mm:ss") + " To: " + SrezTo.ToString("yyyy.MM.dd HH:mm:ss"));
			int idxSrezAll = 0;
			// Slots run every 30 minutes up to and including SrezTo, so in range mode, with From
			// at 00:00 and To at 01:00, it reads 00:00, 00:30 and 01:00.
			for (DateTime srezTime = SrezFrom; srezTime <= SrezTo; srezTime = srezTime.AddMinutes(30))
			{
				bool isserezSovmLow = false;
				bool isserezSovmHigh = false;
				// In mode 1 a slot is kept only if its time of day lies in an enabled window,
				// start included and end excluded. With 08:00..11:00 the 10:30 slot is kept and
				// the 11:00 slot is skipped. Skipped slots use no array entry.
				if (this.comboBoxReadMode.SelectedIndex != 0)
				{
					if (this.checkBoxSovMax_Low.Checked)
					{
						if (srezTime.TimeOfDay >= this.dateTimePicker_LowStart.Value.TimeOfDay)
						{
							if (srezTime.TimeOfDay < this.dateTimePicker_LowEnd.Value.TimeOfDay)
							{
								isserezSovmLow = true;
							}//if
						}//if
					}//if
					if (this.checkBoxSovMax_High.Checked)
					{
						if (srezTime.TimeOfDay >= this.dateTimePicker_HighStart.Value.TimeOfDay)
						{
							if (srezTime.TimeOfDay < this.dateTimePicker_HighEnd.Value.TimeOfDay)
							{
								isserezSovmHigh = true;
							}//if
						}//if
					}//if
					if (isserezSovmLow || isserezSovmHigh) 
						{ } else continue;
				}//if
				
				rd.OpName = "Чтение среза [" + srezTime.ToString("yyyy.MM.dd HH:mm") + "]";
				srezForAll[idxSrezAll] = new MSrezForAll();
				srezForAll[idxSrezAll].srezTime = new DateTime(srezTime.Year, srezTime.Month, srezTime.Day, srezTime.Hour, 30 * (srezTime.Minute / 30), 0);
				// A slot inside both windows is tagged as the morning one; range mode leaves both
				// flags false, giving SovmNone.
				if (isserezSovmLow)
				{
					srezForAll[idxSrezAll].srezType = TypeSovMax.SovmLow;
				}
				else if (isserezSovmHigh)
				{
					srezForAll[idxSrezAll].srezType = TypeSovMax.SovmHigh;
				}
				else
				{
					srezForAll[idxSrezAll].srezType = TypeSovMax.SovmNone;
				}//if

				// Sized to the configured group count so that group and member indices line up
				// with grEpCfg when rendering.
				srezForAll[idxSrezAll].grEpList = new MGrEpSrez[grEpCfg.Length];

				from = 0;
				while (grNodeCnt > 0)
				{ 
					int to = from + 10;
					if (to >= grNodeCnt)
					{
						to = (int)grNodeCnt - 1;
					}//if
					if (from > to || to > 255)
					{
						break;
					}//if
					// Same request shape as the configuration read, but with register 4, and the
					// three trailing bytes carry the slot.
					byte queryType_grEp = 1;
					byte groupID = 1;
					QSet q_subEpN = new QSetT1((byte)from, (byte)to);
					ushort RegN = 4;
					byte MonthN = (byte)srezTime.Month;
					byte DayN = (byte)srezTime.Day;
					// Half-hour index within the day, hour*2 plus one for the second half, so
					// 14:30 gives 29 and the last slot of the day gives 47. The year is not sent.
					byte HourN = (byte)(srezTime.Hour * 2 + srezTime.Minute / 30);

					dataIn = new byte[1 + 1 + q_subEpN.SendToStream(null, 0) + 2 + 1 + 1 + 1];
					int idx1 = 0;
					dataIn[idx1++] = queryType_grEp;
					dataIn[idx1++] = groupID;
					idx1 += q_subEpN.SendToStream(dataIn, idx1);
					dataIn[idx1++] = (byte)((RegN >> 0) & 0xFF);//RN_LSB;
					dataIn[idx1++] = (byte)((RegN >> 8) & 0xFF);//RN_MSB;
					dataIn[idx1++] = MonthN;
					dataIn[idx1++] = DayN;
					dataIn[idx1++] = HourN;

					dataOut = rd.GetSSDU(TypePrmSSDU.tpssGroupEp, TypeActSSDU.actRead, dataIn);

					int idx2 = 0;
					for (int idx = from; idx <= to; idx++)
					{
						srezForAll[idxSrezAll].grEpList[idx] = new MGrEpSrez();
						srezForAll[idxSrezAll].grEpList[idx].grEp = new MEpSrez();
						idx2 += srezForAll[idxSrezAll].grEpList[idx].grEp.FromStream(dataOut, idx2);
					}//for idx
					
					if (to >= grNodeCnt) break;
					from = to + 1;
				}//while
				for (int idxgr = 0; idxgr < grEpCfg.Length; idxgr++)
				{
					// Member slices are sized from the configuration read earlier, not from the
					// reply.
					srezForAll[idxSrezAll].grEpList[idxgr].subEpList = new MEpSrez[grEpCfg[idxgr].subEpCfg.Length];
					from = 0;
					while (grEpCfg[idxgr].subEpCfg.Length > 0)
					{ 
						int to = from + 10;
						if (to >= grEpCfg[idxgr].subEpCfg.Length)
						{
							to = grEpCfg[idxgr].subEpCfg.Length - 1;
						}//if
						if (from > to || to > 255)
						{
							break;
						}//if
						byte queryType_subEp = 2;
						byte groupID = 1;
						QSet q_grEpN = new QSetT0((byte)idxgr);
						QSet q_subEpN = new QSetT1((byte)from, (byte)to);
						// Member values use the one-byte register 2 with the same slot bytes.
						byte RegN = 2;
						byte MonthN = (byte)srezTime.Month;
						byte DayN = (byte)srezTime.Day;
						byte HourN = (byte)(srezTime.Hour * 2 + srezTime.Minute / 30);
						
						dataIn = new byte[1 + 1 + q_grEpN.SendToStream(null, 0) + q_subEpN.SendToStream(null, 0) + 1 + 1 + 1 + 1];
						int idx1 = 0;
						dataIn[idx1++] = queryType_subEp;
						dataIn[idx1++] = groupID;
						idx1 += q_grEpN.SendToStream(dataIn, idx1);
						idx1 += q_subEpN.SendToStream(dataIn, idx1);
						dataIn[idx1++] = RegN;
						dataIn[idx1++] = MonthN;
						dataIn[idx1++] = DayN;
						dataIn[idx1++] = HourN;

						dataOut = rd.GetSSDU(TypePrmSSDU.tpssGroupEp, TypeActSSDU.actRead, dataIn);

						int idx2 = 0;
						for (int idx = from; idx <= to; idx++)
						{
							srezForAll[idxSrezAll].grEpList[idxgr].subEpList[idx] = new MEpSrez();
							idx2 += srezForAll[idxSrezAll].grEpList[idxgr].subEpList[idx].FromStream(dataOut, idx2);
						}//for idx
						
						if (to >= grEpCfg[idxgr].subEpCfg.Length) break;
						from = to + 1;
					}//while
				}//for idxgr
				// Only kept slots advance the index, and reading stops once the array is full even
				// if SrezTo is not reached.
				idxSrezAll++;
				if (idxSrezAll >= srezForAll.Length)
				{
					break;
				}//if
			}//for srezTimeFrom
			// Lists each read slice with its group and member values, pairing each one with its
			// configuration by index.
			for (int idxsrez = 0; idxsrez < srezForAll.Length; idxsrez++)
			{
				if (srezForAll[idxsrez] == null) break;
				this.listBoxDbg.Items.Add(srezForAll[idxsrez].srezTime.ToString("yyyy.MM.dd HH:mm"));
				for (int idxgr = 0; idxgr < srezForAll[idxsrez].grEpList.Length; idxgr++)
				{
					String s;
					s = grEpCfg[idxgr].grEpCfg.ToString() + " : ";
					s += srezForAll[idxsrez].grEpList[idxgr].grEp.ToString();
					this.listBoxDbg.Items.Add("   " + s);
					for (int idx = 0; idx < srezForAll[idxsrez].grEpList[idxgr].subEpList.Length; idx++)
					{
						String sb;
						sb = grEpCfg[idxgr].subEpCfg[idx].ToString() + " : ";
						sb += srezForAll[idxsrez].grEpList[idxgr].subEpList[idx].ToString();
						this.listBoxDbg.Items.Add("      " + sb);
					}//for idx
				}//for idxgr
			}//for idxsrez

			modelReady = true;
			
			this.UpdateUI();
		}//Read
		
		/// <summary>
		/// Rebuilds the list view from srezForAll and grEpCfg without any device access. Each slice
		/// gives a header row, then one row per group, and, with checkBoxViewAll checked, one row
		/// per member under its group.
		/// </summary>
		private void UpdateUI()
		{
			this.listViewSrezE.Items.Clear();
			
			// The titles of the four value columns follow the view type even when there is no data
			// to show.
			if (this.comboBoxViewType.SelectedIndex == 0)
			{
				this.listViewSrezE.Columns[3].Text = "P+";
				this.listViewSrezE.Columns[4].Text = "P-";
				this.listViewSrezE.Columns[5].Text = "Q+";
				this.listViewSrezE.Columns[6].Text = "Q-";
			}//if
			else
			{
				this.listViewSrezE.Columns[3].Text = "E+";
				this.listViewSrezE.Columns[4].Text = "E-";
				this.listViewSrezE.Columns[5].Text = "R+";
				this.listViewSrezE.Columns[6].Text = "R-";
			}//if

			if (!this.modelReady) return;
			if (this.srezForAll.Length == 0 || this.srezForAll[0] == null) return;
			
			// Starting one day before the first slice makes the first slice print its date.
			DateTime timeLastDay = this.srezForAll[0].srezTime.Date.AddDays(-1);
			
			for (int idxsrez = 0; idxsrez < srezForAll.Length; idxsrez++)
			{
				if (this.srezForAll[idxsrez] == null) return;

				// The date of the next slice, or, for the last slice, the day after the previous
				// slice's date. Group and member rows show ':' in the date column only when the
				// next slice falls on the same day, which draws the tree line down to it.
				DateTime timeCurDay = timeLastDay.AddDays(1);
				if (idxsrez + 1 < srezForAll.Length)
				if (this.srezForAll[idxsrez + 1] != null)
				{
					timeCurDay = this.srezForAll[idxsrez + 1].srezTime.Date;
				}//if

				// A slice on the same day as the one before shows a continuation marker instead of
				// the date. A new day is preceded by a blank separator row, except for the first
				// slice.
				if (timeLastDay.Date == this.srezForAll[idxsrez].srezTime.Date)
				{
					ListViewItem item = new ListViewItem("          :..........");
					item.SubItems.Add(this.srezForAll[idxsrez].srezTime.ToString("HH:mm"));
					String ss = "";
					if (this.srezForAll[idxsrez].srezType == TypeSovMax.SovmLow) ss += "[Утр.Макс.]";
					if (this.srezForAll[idxsrez].srezType == TypeSovMax.SovmHigh) ss += "[Веч.Макс.]";
					item.SubItems.Add(ss);
					this.listViewSrezE.Items.Add(item);
				} else
				{
					if (idxsrez != 0)
					{
						this.listViewSrezE.Items.Add("");
					}//if
					
					ListViewItem item = new ListViewItem(this.srezForAll[idxsrez].srezTime.ToString("yyyy.MM.dd"));
					item.SubItems.Add(this.srezForAll[idxsrez].srezTime.ToString("HH:mm"));
					String ss = "";
					if (this.srezForAll[idxsrez].srezType == TypeSovMax.SovmLow) ss += "[Утр.Макс.]";
					if (this.srezForAll[idxsrez].srezType == TypeSovMax.SovmHigh) ss += "[Веч.Макс.]";
					item.SubItems.Add(ss);
					this.listViewSrezE.Items.Add(item);
				}//if
				timeLastDay = this.srezForAll[idxsrez].srezTime.Date;
				
				for (int idxgr = 0; idxgr < srezForAll[idxsrez].grEpList.Length; idxgr++)
				{
					ListViewItem item;
					if (timeCurDay.Date == this.srezForAll[idxsrez].srezTime.Date)
					{
						item = new ListViewItem("          :");
					} else
					{
						item = new ListViewItem("");
					}//if
					item.SubItems.Add("     :..........");
					item.SubItems.Add(this.grEpCfg[idxgr].grEpCfg.ToString() + "[" + this.grEpCfg[idxgr].subEpCfg.Length + "]");
					
					// The four values go to columns 3..6. In the power view each non-negative
					// value is doubled, so 0.75 shows as 1.500000; negative values are shown
					// unchanged.
					for (int i = 0; i < 4; i++)
					{
						double srezE = this.srezForAll[idxsrez].grEpList[idxgr].grEp.srezE[i];
						if (this.comboBoxViewType.SelectedIndex == 0)
						{
							if (srezE >= 0)
							{
								srezE *= 2;
							}//if
						}//if
						item.SubItems.Add(srezE.ToString("0.000000"));
					}//for i
					this.listViewSrezE.Items.Add(item);
					
					if (this.checkBoxViewAll.Checked)
					{
						for (int idxse = 0; idxse < this.srezForAll[idxsrez].grEpList[idxgr].subEpList.Length; idxse++)
						{
							// Members of the last group get no ':' in the group column, since no
							// group row follows them.
							if (idxgr == this.srezForAll[idxsrez].grEpList.Length - 1)
							{
								if (timeCurDay.Date == this.srezForAll[idxsrez].srezTime.Date)
								{
									item = new ListViewItem("          :");
								} else
								{
									item = new ListViewItem("");
								}//if
								item.SubItems.Add("           :.....");
							} else
							{
								if (timeCurDay.Date == this.srezForAll[idxsrez].srezTime.Date)
								{
									item = new ListViewItem("          :");
								} else
								{
									item = new ListViewItem("");
								}//if
								item.SubItems.Add("     :     :.....");
							}//if
							item.SubItems.Add(this.grEpCfg[idxgr].subEpCfg[idxse].ToString());

							for (int i = 0; i < 4; i++)
							{
								double srezE = this.srezForAll[idxsrez].grEpList[idxgr].subEpList[idxse].srezE[i];
								if (this.comboBoxViewType.SelectedIndex == 0)
								{
									if (srezE >= 0)
									{
										srezE *= 2;
									}//if
								}//if
								item.SubItems.Add(srezE.ToString("0.000000"));
							}//for i
							this.listViewSrezE.Items.Add(item);
						}//for idxse
					}//if
				}//for idxgr
			}//for idxsrez
		}//UpdateUI
		
		/// <summary>
		/// Moves the picker limits forward to the last finished half hour, as the constructor does.
		/// It sets To to that time and restores the default windows 08:00-11:00 and 18:00-21:00;
		/// From is not set here. Read uses only the time of day of the window pickers.
		/// </summary>
		void buttonReloadTo_Click(object sender, System.EventArgs e)
		{
			DateTime time = DateTime.Now;
			time = new DateTime(time.Year, time.Month, time.Day, time.Hour, 30 * (time.Minute / 30), 0);
			time = time.AddMinutes(-30);
			DateTime SrezTimeAllMin = time.AddDays(-60);
			DateTime SrezTimeAllMax = time;
			this.dateTimePicker_SrezFrom.MinDate = SrezTimeAllMin;
			this.dateTimePicker_SrezFrom.MaxDate = SrezTimeAllMax;
			this.dateTimePicker_SrezTo.MinDate = SrezTimeAllMin;
			this.dateTimePicker_SrezTo.MaxDate = SrezTimeAllMax;
			this.dateTimePicker_SrezTo.Value = time;
			this.dateTimePicker_LowStart.Value = new DateTime(time.Year, time.Month, time.Day, 8, 0, 0);
			this.dateTimePicker_LowEnd.Value = new DateTime(time.Year, time.Month, time.Day, 11, 0, 0);
			this.dateTimePicker_HighStart.Value = new DateTime(time.Year, time.Month, time.Day, 18, 0, 0);
			this.dateTimePicker_HighEnd.Value = new DateTime(time.Year, time.Month, time.Day, 21, 0, 0);
		}//buttonReloadTo_Click
		
		/// <summary>
		/// Re-renders the stored data only; changing this option does not read the device.
		/// </summary>
		void checkBoxViewAll_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateUI();
		}//checkBoxViewAll_CheckedChanged
		
		/// <summary>
		/// Switches the value columns between the power and energy titles and re-renders the stored
		/// data.
		/// </summary>
		void comboBoxViewType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateUI();
		}

		void comboBoxReadMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Range mode shows full date and time and hides the window controls. Mode 1 shows
			// fixed 00:00 and 24:00 because Read counts whole days there and reads up to midnight
			// after To's date. The formats change only the display, not the picker values.
			if (this.comboBoxReadMode.SelectedIndex == 0)
			{
				this.dateTimePicker_SrezFrom.CustomFormat = "yyyy.MM.dd HH:mm";
				this.dateTimePicker_SrezTo.CustomFormat = "yyyy.MM.dd HH:mm";
				this.checkBoxSovMax_Low.Visible = false;
				this.dateTimePicker_LowStart.Visible = false;
				this.dateTimePicker_LowEnd.Visible = false;
				this.checkBoxSovMax_High.Visible = false;
				this.dateTimePicker_HighStart.Visible = false;
				this.dateTimePicker_HighEnd.Visible = false;
			} else
			{
				this.dateTimePicker_SrezFrom.CustomFormat = "yyyy.MM.dd 00:00";
				this.dateTimePicker_SrezTo.CustomFormat = "yyyy.MM.dd 24:00";
				this.checkBoxSovMax_Low.Visible = true;
				this.dateTimePicker_LowStart.Visible = true;
				this.dateTimePicker_LowEnd.Visible = true;
				this.checkBoxSovMax_High.Visible = true;
				this.dateTimePicker_HighStart.Visible = true;
				this.dateTimePicker_HighEnd.Visible = true;
			}//if
		}//comboBoxReadMode_SelectedIndexChanged
		
		/// <summary>
		/// Writes the rows currently shown, so the view type and the member checkbox decide what
		/// goes into the file.
		/// </summary>
		void StripMenuItemSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.AddExtension = true;
			dlg.DefaultExt = "csv";
			dlg.Filter = "Файлы csv (*.csv)|*.csv";
			dlg.InitialDirectory = Application.StartupPath;
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			String filename = dlg.FileName;
			System.IO.StreamWriter sw;
			// Encoding.Default is used, and an existing file is overwritten.
			sw = new System.IO.StreamWriter(filename, false, System.Text.Encoding.Default);
			String s = "";
			// The header line ends with a trailing ';'.
			for (int i = 0; i < this.listViewSrezE.Columns.Count; i++)
			{
				s += this.listViewSrezE.Columns[i].Text + ";";
			}//for
			sw.WriteLine(s);
			// Each row has as many fields as it has subitems, so the blank separator rows become
			// empty lines.
			for (int i = 0; i < this.listViewSrezE.Items.Count; i++)
			{
				s = this.listViewSrezE.Items[i].SubItems[0].Text;
				for (int j = 1; j < this.listViewSrezE.Items[i].SubItems.Count; j++)
				{
					s += ";" + this.listViewSrezE.Items[i].SubItems[j].Text;
				}//for
				sw.WriteLine(s);
			}//for
			sw.Close();
		}
	}//FrameSovMax
}//SSDUUtil
