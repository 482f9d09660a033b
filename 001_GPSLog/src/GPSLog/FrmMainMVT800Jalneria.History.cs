/*
 * Handles the main form's history, export and device-settings work. The date pickers and IMEI box
 * pick location records from Program.g_DataBase; those records fill the result grids, the peak and
 * total boxes, or a KML, Excel or CSV file. Selected grid rows are read back into location objects
 * and passed to the history map form. Serial-port progress callbacks move to the UI thread before
 * they update the progress bar. Other handlers switch language or skin, pick the COM port, toggle
 * auto-update, persist choices through Program.SaveModuleValueToXML, and write the settings
 * controls to a key/value file.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using DataStructure;
using System.Text.RegularExpressions;
using System.Diagnostics;
using ProtocolClass;
using Galvovo;
using GPSLog.Resources;

using ComboBoxItem = GPSLog.FrmWaiting.ComboBoxItem;
namespace GPSLog
{
    public partial class FrmMainMVT800Jalneria : Form
    {
        #region GPS Tracking & map
        /// <summary>
        /// Adds one trip as a row of six cells, in the grid's column order: IMEI, begin, end,
        /// duration, distance and average speed. For example, BeginOdometers 1000 and EndOdometers
        /// 13345 give the distance "12.345" (the difference divided by 1000), and a 90-minute trip
        /// shows the duration "01:30:00".
        /// </summary>
        private void grvAddTripInfo(DataGridView grv, ClsTripInfo tripinfo)
        {
            DataGridViewRow dataGridViewRow = new DataGridViewRow();//空行
            dataGridViewRow.CreateCells(grv);

            dataGridViewRow.Cells[0].Value = tripinfo.IMEI;
            dataGridViewRow.Cells[1].Value = tripinfo.BeginTime.ToString("yyyy-MM-dd HH:mm:ss");
            dataGridViewRow.Cells[2].Value = tripinfo.EndTime.ToString("yyyy-MM-dd HH:mm:ss");
            dataGridViewRow.Cells[3].Value = (tripinfo.EndTime - tripinfo.BeginTime).ToString();
            dataGridViewRow.Cells[4].Value = ((tripinfo.EndOdometers - tripinfo.BeginOdometers) / 1000F).ToString("0.000");
            dataGridViewRow.Cells[5].Value = tripinfo.AverageSpeed.ToString("0.0000");

            grv.Rows.Add(dataGridViewRow);
        }
        /// <summary>
        /// Runs the history search for the chosen device and date range. Every record goes into
        /// grvDataInfo. The fastest and the highest record each go into their own one-row grid, and
        /// the count, distance, elapsed time and mean speed go into the summary boxes.
        /// </summary>
        private void butSearch_Click(object sender, EventArgs e)
        {
            // All three grids are cleared first, so results from an earlier search never mix with
            // this one, even when the new search finds nothing.
            grvDataInfo.Rows.Clear();
            grvMaxHigh.Rows.Clear();
            grvMaxSpeed.Rows.Clear();
            DateTime dtpA = dtpAfter.Value;
            DateTime dtpB = dtpBefore.Value;
            grvDataInfo.Visible = true;
            panMaxSpeedAltitude.Visible = true;

            // A chosen list item supplies its Value as the IMEI; otherwise whatever the user typed
            // in the combo box is used as is.
            string imei = "";
            if (cmbSearchIMEI.SelectedItem != null)
                imei = ((ComboBoxItem)cmbSearchIMEI.SelectedItem).Value.ToString();
            else
                imei = cmbSearchIMEI.Text;
            List<ClsLocationInfo> trackinfoal = Program.g_DataBase.getLocationInfoRecord(dtpA, dtpB, 1, imei,-1);

            if (trackinfoal.Count > 0)
            {
                // Both peak indexes start at 0. If every speed or altitude is 0 or below, the
                // first record is reported as the peak.
                double maxSpeed = 0; int maxSpeedIndex = 0;
                int maxAltitude = 0; int maxAltitudeIndex = 0;
                double sumSpeed = 0;
                for (int i = 0; i < trackinfoal.Count; i++)
                {
                    ClsLocationInfo trackinfo = trackinfoal[i];
                    grvAddLocationInfo(grvDataInfo, trackinfo);

                    // The comparison is strict, so when several records share the top speed the
                    // earliest one in the list is kept; altitude below works the same way.
                    if (trackinfo.GpsInfo.Speed > maxSpeed)
                    {
                        maxSpeed = trackinfo.GpsInfo.Speed;
                        maxSpeedIndex = i;
                    }

                    if (trackinfo.GpsInfo.Altitude > maxAltitude)
                    {
                        maxAltitude = trackinfo.GpsInfo.Altitude;
                        maxAltitudeIndex = i;
                    }

                    sumSpeed += trackinfo.GpsInfo.Speed;

                }
                // Only runs when the list has at least one record, so both indexes point at real
                // entries.
                grvAddLocationInfo(grvMaxSpeed, trackinfoal[maxSpeedIndex]);
                grvAddLocationInfo(grvMaxHigh, trackinfoal[maxAltitudeIndex]);
                txtTotal.Text = trackinfoal.Count.ToString();
                // Distance is the first record's odometer minus the last one's, divided by 1000.
                // It is therefore positive only when the list runs from the latest reading to the
                // earliest. For example, 250000 and 238000 give "12.000".
                txtOdometers.Text = ((trackinfoal[0].Odometers - trackinfoal[trackinfoal.Count - 1].Odometers) / 1000F).ToString("0.000");
                // Elapsed time is also first minus last. A TimeSpan prints as "hh:mm:ss", with a
                // leading "d." once it passes a day.
                txtTotalTime.Text = (trackinfoal[0].GpsInfo.GPSTime - trackinfoal[trackinfoal.Count - 1].GpsInfo.GPSTime).ToString();
                // A plain mean over all records, so stationary points with zero speed pull the
                // average down.
                txtAverageSpeed.Text = (sumSpeed / trackinfoal.Count).ToString("0.0");
            }
            else
                Program.MessageBoxShow(GPSLog.Resources.Message.NoData, Program.g_strTitleName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Turns the grid's selected rows back into location objects, reading the cells by
        /// position. Column 0 is the time, 1 the IMEI, 2 the latitude, 3 the longitude, 4 the
        /// speed, 5 the altitude and 6 the direction. Any grid passed here must keep that layout.
        /// </summary>
        private List<ClsLocationInfo> getTrackerInfoFromDataGridView(DataGridView drv)
        {
            List<ClsLocationInfo> trackinfoal = new List<ClsLocationInfo>();
            ClsLocationInfo trackinfo;

            foreach (DataGridViewRow dataGridview in drv.SelectedRows)
            {
                // The blank new-row placeholder can be selected too; skipping it keeps empty cells
                // out of the conversions.
                if (!dataGridview.IsNewRow)
                {
                    trackinfo = new ClsLocationInfo();
                    trackinfo.GpsInfo = new ClsGPSInfo();
                    trackinfo.GpsInfo.GPSTime = Convert.ToDateTime(dataGridview.Cells[0].Value);
                    trackinfo.IMEIID = dataGridview.Cells[1].Value.ToString();
                    // Rows on screen carry no validity flag, so every rebuilt point is marked
                    // valid for the map.
                    trackinfo.GpsInfo.GPSValid = true;
                    trackinfo.GpsInfo.Latitude = Convert.ToDouble(dataGridview.Cells[2].Value);
                    trackinfo.GpsInfo.Longitude = Convert.ToDouble(dataGridview.Cells[3].Value);
                    trackinfo.GpsInfo.Speed = Convert.ToDouble(dataGridview.Cells[4].Value);
                    trackinfo.GpsInfo.Altitude = Convert.ToInt32(dataGridview.Cells[5].Value);
                    trackinfo.GpsInfo.Direction = Convert.ToInt16(dataGridview.Cells[6].Value);

                    trackinfoal.Add(trackinfo);
                }
            }
            return trackinfoal;
        }
        #endregion

        #region Read GPS Location log
        /// <summary>
        /// Writes "current / total" on the status-strip progress bar, straight onto the control's
        /// surface. A white copy is drawn one pixel left and down first, then the text in _brush on
        /// top, which gives a shadow. The text is gone the next time the bar repaints itself.
        /// </summary>
        private void drawDataPro()
        {
            System.Drawing.Graphics pro_graphics = proReadingData.ProgressBar.CreateGraphics();
            System.Drawing.Font font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
            string str = proReadingData.Value.ToString() + " / " + _logbuffer.ToString();
            float x = proReadingData.Width / 2 - 40;
            float y = proReadingData.Height / 2 - 6;

            // With i starting at 1 the loop runs once, so the shadow is a single offset copy.
            for (int i = 1; i > 0; i--)	//画阴影
            {

                using (System.Drawing.SolidBrush shadow = new System.Drawing.SolidBrush(System.Drawing.Color.White))
                    pro_graphics.DrawString(str, font, shadow, x - i, y + i);
            }

            pro_graphics.DrawString(str, font, _brush, x, y);
            
            pro_graphics.Flush();
            font.Dispose();
            pro_graphics.Dispose();
            
        }

        /// <summary>
        /// Progress callback raised during a log read, possibly from the serial-port thread. Off
        /// the UI thread, it re-invokes itself through SerialPort.DeleDataReceived, so that
        /// delegate's parameters have to match (int, UInt32).
        /// </summary>
        public void showProgress(int readed, UInt32 left)
        {
            try
            {
                if (!this.InvokeRequired)
                {
                    _uintReadedGPSLogIndex = (UInt32)readed;

                    // 通过这个if  "_logbuffer"变量存储"读取"的"总页数"
                    // 通过这个if或循环里的所有其它if "left"变量存储"剩余"的"总页数"
                    if (_logbuffer == 0) _logbuffer = left;

                    proReadingData.Maximum = Convert.ToInt32(left);

                    // Value is only set while it is below Maximum. When readed reaches or passes
                    // the new maximum, the bar keeps its previous value.
                    if (readed < proReadingData.Maximum)
                        proReadingData.Value = readed;

                    drawDataPro();
                }
                else
                {
                    this.Invoke(new SerialPort.DeleDataReceived(showProgress), new object[] { readed, left });
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Opens the history map for the selected rows, but only when between 1 and 499 rows are
        /// selected. Outside that range nothing happens and no message is shown.
        /// </summary>
        private void showHistoryOnMap(DataGridView drv)
        {
            List<ClsLocationInfo> trackinfoal = getTrackerInfoFromDataGridView(drv);
            if (trackinfoal.Count > 0)
            {
                if (trackinfoal.Count < 500)
                {
                    FrmHistoryMap frmHistoryMap = new FrmHistoryMap();
                    frmHistoryMap.TrackerInfoAL = trackinfoal;
                    // The main form is passed as owner, so the map window stays in front of it.
                    frmHistoryMap.Show(Program.g_frmMainMVT800Jalneria);
                }
            }
        }

        /// <summary>
        /// Shared double-click handler; the sender must be a DataGridView whose columns match
        /// getTrackerInfoFromDataGridView.
        /// </summary>
        private void grv_DoubleClick(object sender, EventArgs e)
        {
            showHistoryOnMap(sender as DataGridView);
        }

        /// <summary>
        /// Returns the index of the first geofence slot that is not flagged as set for the chosen
        /// channel (SMS or GPRS) and holds no usable area. That means coordinates 0,0, a latitude
        /// beyond ±90, a longitude beyond ±180, or a radius of 0. Returns -1 when no slot
        /// qualifies.
        /// </summary>
        private int findFirstNoSetGeoFenceIndex(bool isSMS)
        {
            for (int i = 0; i < Program.g_GeoFence.Length; i++)
            {
                bool setGeoFence;
                if (isSMS)
                    setGeoFence = Program.g_GeoFence[i].inSetSMS;
                else
                    setGeoFence = Program.g_GeoFence[i].inSetGPRS;
                if (!setGeoFence)
                {
                    if ((Program.g_GeoFence[i].Latitude == 0 && Program.g_GeoFence[i].Longitude == 0) ||
                        (Math.Abs(Program.g_GeoFence[i].Latitude) > 90 || Math.Abs(Program.g_GeoFence[i].Longitude) > 180) ||
                        Program.g_GeoFence[i].Radius == 0)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Exports the same record set the search uses to a single KML line. The file is only
        /// written when records exist and the user picks a file name.
        /// </summary>
        private void butExportToKML_Click(object sender, EventArgs e)
        {
            DateTime dtpA = dtpAfter.Value;
            DateTime dtpB = dtpBefore.Value;
            string imei="";
            if (cmbSearchIMEI.SelectedItem != null)
                imei = ((ComboBoxItem)cmbSearchIMEI.SelectedItem).Value.ToString();
            else
                imei = cmbSearchIMEI.Text;
            List<ClsLocationInfo> trackinfoal = Program.g_DataBase.getLocationInfoRecord(dtpA, dtpB, 1, imei, -1);
            if (trackinfoal != null)
            {
                if (trackinfoal.Count > 0)
                {
                    // The flag stays set while the save dialog is open and is cleared on every
                    // path that follows it.
                    Program.g_bolHasModalForm = true;
                    SaveFileDialog sdlg = new SaveFileDialog();
                    
                    sdlg.Filter = WinFormResource.KMLFile + "|*.KML";
                    sdlg.Title = WinFormResource.ExportToKML;
                    sdlg.ShowDialog();
                    // A cancelled dialog leaves FileName empty, so nothing is written.
                    if (sdlg.FileName != "")
                    {
                        Program.g_bolHasModalForm = false;
                        #region 文件是否存在
                        // An existing file is deleted up front. If it is locked, the user is told
                        // and the export stops without touching it.
                        if (File.Exists(sdlg.FileName))
                        {
                            try
                            {
                                File.Delete(sdlg.FileName);
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine(ex.Message);
                                Program.MessageBoxShow(WinFormResource.FileUsingNow, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        #endregion
                        writeKML(sdlg.FileName, trackinfoal);
                    }
                    Program.g_bolHasModalForm = false;
                }
                else
                    Program.MessageBoxShow(WinFormResource.NoDataMatchSelection, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                Program.MessageBoxShow(WinFormResource.ReadingDBError, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Writes one styled KML Placemark line per trip into one document. Each trip's points come
        /// from a fresh database query over that trip's begin and end time and IMEI.
        /// </summary>
        private void writeTripKML(string filename, List<ClsTripInfo> tripal)
        {
            // Opened with FileMode.Create, so an existing file is truncated. The writer's Close
            // closes this stream as well.
            FileStream myFileStream = new FileStream(filename, FileMode.Create);
            System.Xml.XmlTextWriter xmlContents = new System.Xml.XmlTextWriter(myFileStream, System.Text.Encoding.UTF8);

            xmlContents.WriteStartDocument();
            xmlContents.WriteStartElement("kml", "http://earth.google.com/kml/2.1");
            xmlContents.WriteStartElement("Document");
            xmlContents.WriteStartElement("name");
            xmlContents.WriteString("History Tracking");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("open");
            xmlContents.WriteString("1");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("Style");
            xmlContents.WriteAttributeString("id", "yellowLineGreenPoly");
            xmlContents.WriteStartElement("LineStyle");
            xmlContents.WriteStartElement("color");
            // KML colours are in aabbggrr order, so this is a half-transparent yellow.
            xmlContents.WriteString("7f00ffff");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("width");
            xmlContents.WriteString("4");
            xmlContents.WriteEndElement();
            xmlContents.WriteEndElement();
            xmlContents.WriteEndElement();

            List<ClsLocationInfo> trackinfoal; int j;
            foreach (ClsTripInfo tripinfo in tripal)
            {
                xmlContents.WriteStartElement("Placemark");
                xmlContents.WriteStartElement("Name");
                xmlContents.WriteString("Line");
                xmlContents.WriteEndElement();
                xmlContents.WriteStartElement("styleUrl");
                xmlContents.WriteString("#yellowLineGreenPoly");
                xmlContents.WriteEndElement();
                xmlContents.WriteStartElement("LineString");
                xmlContents.WriteStartElement("tessellate");
                xmlContents.WriteString("1");
                xmlContents.WriteEndElement();
                xmlContents.WriteStartElement("altitudeMode");
                xmlContents.WriteString("relativeToGround");
                xmlContents.WriteEndElement();
                xmlContents.WriteStartElement("coordinates");

                // Unlike the other queries, which pass -1 as the last argument, this one passes 3.
                trackinfoal = Program.g_DataBase.getLocationInfoRecord(tripinfo.BeginTime, tripinfo.EndTime, 1, tripinfo.IMEI, 3);
                for (j = 0; j < trackinfoal.Count; j++)
                    xmlContents.WriteString(trackinfoal[j].GpsInfo.Longitude.ToString("0.0000000000") + "," + trackinfoal[j].GpsInfo.Latitude.ToString("0.0000000000") + ",10\r\n");
                xmlContents.WriteEndElement();
                xmlContents.WriteEndElement();
                xmlContents.WriteEndElement();
            }

            // Closes Document and kml; every Placemark has already been closed inside the loop.
            xmlContents.WriteEndElement();
            xmlContents.WriteEndElement();
            xmlContents.WriteEndDocument();
            xmlContents.Close();
        }
        /// <summary>
        /// Same header and style as writeTripKML, but all records go into one Placemark line in
        /// list order.
        /// </summary>
        private void writeKML(string filename, List<ClsLocationInfo> trackinfoal)
        {
            FileStream myFileStream = new FileStream(filename, FileMode.Create);
            System.Xml.XmlTextWriter xmlContents = new System.Xml.XmlTextWriter(myFileStream, System.Text.Encoding.UTF8);

            xmlContents.WriteStartDocument();
            xmlContents.WriteStartElement("kml", "http://earth.google.com/kml/2.1");
            xmlContents.WriteStartElement("Document");
            xmlContents.WriteStartElement("name");
            xmlContents.WriteString("History Tracking");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("open");
            xmlContents.WriteString("1");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("Style");
            xmlContents.WriteAttributeString("id", "yellowLineGreenPoly");
            xmlContents.WriteStartElement("LineStyle");
            xmlContents.WriteStartElement("color");
            xmlContents.WriteString("7f00ffff");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("width");
            xmlContents.WriteString("4");
            xmlContents.WriteEndElement();
            xmlContents.WriteEndElement();
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("Placemark");
            xmlContents.WriteStartElement("Name");
            xmlContents.WriteString("Line");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("styleUrl");
            xmlContents.WriteString("#yellowLineGreenPoly");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("LineString");
            xmlContents.WriteStartElement("tessellate");
            xmlContents.WriteString("1");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("altitudeMode");
            xmlContents.WriteString("relativeToGround");
            xmlContents.WriteEndElement();
            xmlContents.WriteStartElement("coordinates");
            for (int i = 0; i < trackinfoal.Count; i++)
                xmlContents.WriteString(trackinfoal[i].GpsInfo.Longitude.ToString("0.0000000000") + "," + trackinfoal[i].GpsInfo.Latitude.ToString("0.0000000000") + ",10\r\n");
            xmlContents.WriteEndElement();
            xmlContents.WriteEndElement();
            xmlContents.WriteEndElement();
            // Five closing calls: coordinates, LineString, Placemark, Document and kml.
            xmlContents.WriteEndElement();
            xmlContents.WriteEndElement();
            xmlContents.WriteEndDocument();
            xmlContents.Close();
        }

        /// <summary>
        /// Exports the searched records to Excel in blocks of at most 65534 rows. Each block is its
        /// own DataTable, named "history0", "history1" and so on, and is handed to
        /// JExcel.DataTableToExcel with the same file name.
        /// </summary>
        private void butExportToExcel_Click(object sender, EventArgs e)
        {
            DateTime dtpA = dtpAfter.Value;
            DateTime dtpB = dtpBefore.Value;

            string imei = "";
            if (cmbSearchIMEI.SelectedItem != null)
                imei = ((ComboBoxItem)cmbSearchIMEI.SelectedItem).Value.ToString();
            else
                imei = cmbSearchIMEI.Text;

            List<ClsLocationInfo> trackinfoal =  Program.g_DataBase.getLocationInfoRecord(dtpA, dtpB, 1, imei, -1);
            if (trackinfoal != null)
            {
                if (trackinfoal.Count > 0)
                {
                    Program.g_bolHasModalForm = true;
                    SaveFileDialog sdlg = new SaveFileDialog();

                    sdlg.Filter = WinFormResource.ExcelFile + "|*.xls";
                    sdlg.Title = WinFormResource.ExportToExcel;
                    sdlg.ShowDialog();
                    if (sdlg.FileName != "")
                    {
                        Program.g_bolHasModalForm = false;
                        #region 文件是否存在
                        if (File.Exists(sdlg.FileName))
                        {
                            try
                            {
                                File.Delete(sdlg.FileName);
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine(ex.Message);
                                Program.MessageBoxShow(WinFormResource.FileUsingNow, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        #endregion
                        // Rounds the block count up. For example, 70000 records give 70000/65534 =
                        // 1 with a remainder, so j = 2, and 65534 exactly gives j = 1.
                        int j = trackinfoal.Count % 65534 == 0 ? trackinfoal.Count/65534 : trackinfoal.Count / 65534 + 1;
                        for(int i=0;i<j;i++)
                        {
                            // 创建结构
                            DataTable dt = new DataTable("history" + i.ToString());
                            // Column headers come from the localized resources except "SN", which
                            // holds the device IMEI.
                            dt.Columns.Add(WinFormResource.GPSTime);
                            dt.Columns.Add("SN");
                            dt.Columns.Add(WinFormResource.Latitude);
                            dt.Columns.Add(WinFormResource.Longitude);
                            dt.Columns.Add(WinFormResource.Speed);
                            dt.Columns.Add(WinFormResource.Altitude);
                            dt.Columns.Add(WinFormResource.Event);
                            dt.Columns.Add(WinFormResource.Odometers);
                            // The block runs from i*65534 up to the smaller of (i+1)*65534 and the
                            // record count. With 70000 records, block 0 covers 0–65533 and block 1
                            // covers 65534–69999.
                            for (int k=i*65534;k<((i+1)*65534>trackinfoal.Count?trackinfoal.Count:(i+1)*65534);k++)
                            {
                                ClsLocationInfo tracker = trackinfoal[k];
                                dt.Rows.Add(
                                    new object[]{tracker.GpsInfo.GPSTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                    tracker.IMEIID,
                                    tracker.GpsInfo.Latitude.ToString("0.000000"),
                                    tracker.GpsInfo.Longitude.ToString("0.000000"),
                                    tracker.GpsInfo.Speed.ToString("0.00"),
                                    tracker.GpsInfo.Altitude.ToString(),
                                    Program.getAlarmStringFromAlarmType(tracker.DeviceState.Alarm),
                                    (tracker.Odometers / 1000F).ToString("0.000") });
                            }
                            // 转换并保存到Excel中
                            JExcel.DataTableToExcel(dt, sdlg.FileName);
                        }
                    }
                    Program.g_bolHasModalForm = false;
                }
                else
                    Program.MessageBoxShow(WinFormResource.NoDataMatchSelection, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                Program.MessageBoxShow(WinFormResource.ReadingDBError, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Exports the searched records as comma-separated text, with the same columns and number
        /// formats as the Excel export. Fields are not quoted, so a comma inside a header or alarm
        /// text would shift the columns.
        /// </summary>
        private void butExportToCSV_Click(object sender, EventArgs e)
        {
            DateTime dtpA = dtpAfter.Value;
            DateTime dtpB = dtpBefore.Value;

            string imei = "";
            if (cmbSearchIMEI.SelectedItem != null)
                imei = ((ComboBoxItem)cmbSearchIMEI.SelectedItem).Value.ToString();
            else
                imei = cmbSearchIMEI.Text;

            List<ClsLocationInfo> trackinfoal = Program.g_DataBase.getLocationInfoRecord(dtpA, dtpB, 1, imei, -1);
            if (trackinfoal != null)
            {
                if (trackinfoal.Count > 0)
                {
                    Program.g_bolHasModalForm = true;
                    SaveFileDialog sdlg = new SaveFileDialog();

                    sdlg.Filter = WinFormResource.CSVFile + "|*.csv";
                    sdlg.Title = WinFormResource.ExportToCSV;
                    sdlg.ShowDialog();
                    if (sdlg.FileName != "")
                    {
                        Program.g_bolHasModalForm = false;
                        #region 文件是否存在
                        if (File.Exists(sdlg.FileName))
                        {
                            try
                            {
                                File.Delete(sdlg.FileName);
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine(ex.Message);
                                Program.MessageBoxShow(WinFormResource.FileUsingNow, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        #endregion
                        // Encoding.Default is the system's ANSI code page, so localized headers
                        // are written in that code page rather than UTF-8. Passing false for
                        // append overwrites any file that is left.
                        StreamWriter myFilestream = new StreamWriter(sdlg.FileName, false, Encoding.Default);
                        myFilestream.WriteLine(WinFormResource.GPSTime+ ",SN," + WinFormResource.Latitude + "," + WinFormResource.Longitude + "," + WinFormResource.Speed + "," + WinFormResource.Altitude + "," + WinFormResource.Event + "," + WinFormResource.Odometers);
                        for (int i = 0; i < trackinfoal.Count; i++)
                        {
                            ClsLocationInfo tracker = trackinfoal[i];
                            myFilestream.WriteLine(tracker.GpsInfo.GPSTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + tracker.IMEIID + "," + tracker.GpsInfo.Latitude.ToString("0.000000") + "," + tracker.GpsInfo.Longitude.ToString("0.000000") + "," + tracker.GpsInfo.Speed.ToString("0.00") + "," + tracker.GpsInfo.Altitude.ToString() + "," + Program.getAlarmStringFromAlarmType(tracker.DeviceState.Alarm) + "," + (tracker.Odometers / 1000F).ToString("0.000"));
                            // Flushes after rows 0, 10, 20 and so on, and once more after the loop
                            // for the tail.
                            if (i % 10 == 0)
                                myFilestream.Flush();
                        }
                        myFilestream.Flush();
                        myFilestream.Close();
                    }
                    Program.g_bolHasModalForm = false;
                }
                else
                    Program.MessageBoxShow(WinFormResource.NoDataMatchSelection, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                Program.MessageBoxShow(WinFormResource.ReadingDBError, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void FrmMainMVT800Jalneria_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Ctrl+L or Alt+L toggles the language between "en-US" and "zh-CN"; any other stored value
        /// becomes "en-US". Only a message is shown here, so the switch shows up once the resources
        /// are reloaded.
        /// </summary>
        private void FrmMainMVT800Jalneria_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Control || e.Alt) && e.KeyCode == Keys.L)
            {
                if (Program.g_strLanguage == "en-US")
                    Program.g_strLanguage = "zh-CN";
                else
                    Program.g_strLanguage = "en-US";
                Program.MessageBoxShow(GPSLog.Resources.Message.LangaugeChanged, Program.g_strTitleName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((e.Control || e.Alt) && e.KeyCode == Keys.S)
            {
                // Cycles the skin number through 0 to 5: 4 becomes 5, and 5 becomes 0.
                if (Program.g_intskin > 4)
                    Program.g_intskin = 0;
                else
                    Program.g_intskin++;
                loadSkin();
                // The new skin is saved before the restart prompt, so it survives even if the user
                // says no.
                Program.SaveModuleValueToXML();
                if (Program.MessageBoxShow(GPSLog.Resources.Message.SkinChanged, Program.g_strTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Process ps = new Process();
                    // Restarting launches DeviceManager.exe from the application folder, then
                    // kills this process at once, without normal shutdown.
                    ProcessStartInfo psi = new ProcessStartInfo(Application.StartupPath + "\\DeviceManager.exe");
                    psi.UseShellExecute = true;
                    ps.StartInfo = psi;
                    ps.Start();
                    Process.GetCurrentProcess().Kill();
                }
            }
        }
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            OnlineUpgrade(true);       
        }

        private void radAutoCheckDevice_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the connection choice. Auto mode turns on the device search. Manual mode opens
        /// the chosen COM port at 115200 baud and, only if that succeeds, remembers the port and
        /// reads all device settings. Either way the choice is saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (radAutoCheckDevice.Checked)
            {
                #region 自动查找GPS设备
                Program.g_bolAutoCheckDeviceConnection = true;
                Program.autoCheckDevice();
                #endregion
            }
            else
            {
                #region 手动设置GPS设备
                Program.g_bolAutoCheckDeviceConnection = false;
                if (Program.IniGPSLogCOM(cmbManaulCOM.Text, 115200))
                {
                    Program.g_strCOMName = cmbManaulCOM.Text;
                    Program.readAllSettings();
                }
                else
                {
                    Program.MessageBoxShow(GPSLog.Resources.Message.OpenPortFailed, Program.g_strTitleName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                #endregion
            }
            Program.SaveModuleValueToXML();
        }

        /// <summary>
        /// The port list is only editable in manual mode. Whenever this handler runs and ports
        /// exist, the first port is selected again, which replaces any earlier pick.
        /// </summary>
        private void radManualSetDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (radManualSetDevice.Checked)
                cmbManaulCOM.Enabled = true;
            else
                cmbManaulCOM.Enabled = false;
            if (cmbManaulCOM.Items.Count > 0)
                cmbManaulCOM.SelectedIndex = 0;
        }

        /// <summary>
        /// Both upgrade radio handlers write the same flag and save it, so checking one and
        /// unchecking the other saves twice with the same value.
        /// </summary>
        private void radAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            Program.g_bolAutoUpgradeSoftware = radAutoUpdate.Checked;
            Program.SaveModuleValueToXML();
        }

        private void radNoNeedAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            Program.g_bolAutoUpgradeSoftware = !radNoNeedAutoUpdate.Checked;
            Program.SaveModuleValueToXML();
        }

        /// <summary>
        /// True when the name contains none of * \ / : ? space &lt; &gt; | or a double quote. A
        /// space counts as invalid, and an empty string passes.
        /// </summary>
        private bool IsValidFileName(string strIn)
        {
            Regex objRegex = new Regex(@"[\*\\/:? <> |""]");
            return !objRegex.IsMatch(strIn);
        }

        /// <summary>
        /// Saves the settings controls as key/value pairs in a .mms file. The suggested name is
        /// "&lt;trackerID&gt;-&lt;product&gt;-&lt;yyyyMMdd-HHmm&gt;.mms", and the ID and its dash
        /// are dropped when the ID box is empty.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            SaveFileDialog sdlg = new SaveFileDialog();

            sdlg.Filter = WinFormResource.SettingsFile + "|*.mms";
            string product = Program.g_strMVT800BName;
            string time = DateTime.Now.ToString("yyyyMMdd-HHmm");
            string trackerid = txtTrackerID.Text;
            string filename = (trackerid.Length > 0 ? trackerid + "-" : "") + product + "-" + time + ".mms";

            sdlg.FileName = filename;
            // The dialog asks before overwriting, and a confirmed file is deleted here; a failed
            // delete is only logged and writing goes ahead.
            sdlg.OverwritePrompt = true;
            if (sdlg.ShowDialog() == DialogResult.OK && sdlg.FileName != "")
            {
                Program.g_bolHasModalForm = false;

                #region 删除文件，如果已存在
                if (File.Exists(sdlg.FileName))
                {
                    try
                    {
                        File.Delete(sdlg.FileName);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                }
                #endregion

                System.Configuration.MyConfig.ClsConfig objClsConfig = new System.Configuration.MyConfig.ClsConfig(sdlg.FileName);
                // Combo boxes store SelectedIndex, which is -1 when nothing is chosen, and check
                // boxes store "True" or "False".
                objClsConfig.Write("LowBattery", cmbBatteryLow.SelectedIndex.ToString());
                objClsConfig.Write("CountryCode", txtCountryCode.Text);
                objClsConfig.Write("ListenIn", txtListenIn.Text);
                objClsConfig.Write("GPSSleepMode", cmbGPSSleepMode.SelectedIndex.ToString());
                // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going to
                // the even number, so 2.5 is stored as 2.
                objClsConfig.Write("Speeding", Convert.ToInt32(numSpeedingAlarm.Value).ToString());
                objClsConfig.Write("LogInterval", Convert.ToInt32(numLogInterval.Value).ToString());
                objClsConfig.Write("Course", Convert.ToInt32(numCourse.Value).ToString());
                objClsConfig.Write("Input1Call", txtInput1Call.Text);
                objClsConfig.Write("Input2Call", txtInput2Call.Text);
                objClsConfig.Write("Input3Call", txtInput3Call.Text);
                objClsConfig.Write("Input1SMS", txtInput1SMS.Text);
                objClsConfig.Write("Input2SMS", txtInput2SMS.Text);
                objClsConfig.Write("Input3SMS", txtInput3SMS.Text);
                objClsConfig.Write("Input1Header", txtInput1Header.Text);
                objClsConfig.Write("Input2Header", txtInput2Header.Text);
                objClsConfig.Write("Input3Header", txtInput3Header.Text);
                objClsConfig.Write("CallForSMS", chkCallforSMS.Checked.ToString());
                objClsConfig.Write("SMSFormat", chkSMSFormat.Checked.ToString());
                objClsConfig.Write("RejectIncommingCall", chkRejectCall.Checked.ToString());
                objClsConfig.Write("LEDOff", chkLEDOff.Checked.ToString());
                objClsConfig.Write("TrackerOn", chkTrackerOn.Checked.ToString());
                objClsConfig.Write("GPSBindingArea", chkGPSBinding.Checked.ToString());
                objClsConfig.Write("ExtPowerCut", chkExtPowerCut.Checked.ToString());

                // GPRS mode is stored as 0 (closed), 1 (TCP) or 2 (UDP); with no radio checked it
                // stays 0.
                int index = 0;
                if (radClose.Checked)
                    index = 0;
                else if (radTCP.Checked)
                    index = 1;
                else if (radUDP.Checked)
                    index = 2;
                objClsConfig.Write("GPRS", index.ToString());
                objClsConfig.Write("IP1", txtIPDomain1.Text);
                // The port is taken from the control's text rather than its Value, so it is stored
                // exactly as displayed.
                objClsConfig.Write("Port1", numPort1.Text);
                objClsConfig.Write("APN", txtAPN.Text);
                objClsConfig.Write("APNUserName", txtAPNUsername.Text);
                objClsConfig.Write("APNPassword", txtAPNPassword.Text);
                objClsConfig.Write("GPRSInterval", Convert.ToInt32(numGPRSInterval.Value).ToString());
                objClsConfig.Write("DistanceInterval", Convert.ToInt32(numDistance.Value).ToString());
                objClsConfig.Write("SMSPassword", txtSMSPassword.Text);
                objClsConfig.Write("SMSTimeZone", Convert.ToInt32(numSMSTimeZone.Value).ToString());
                objClsConfig.Write("TrackingNumber", txtSMSTrackingNO.Text);
                objClsConfig.Write("SMSInterval", Convert.ToInt32(numSMSTrackingInterval.Value).ToString());
                objClsConfig.Write("Speedometer", cmbSpeedometer.SelectedIndex.ToString());
                objClsConfig.Write("TransferCoefficient", Convert.ToInt32(numVehicleTransferCoefficient.Value).ToString());
                objClsConfig.Write("PowerDown", Convert.ToInt32(numPowerDown.Value).ToString());

                // Nothing reaches the file until Save is called, so all keys have to be written
                // before this line.
                objClsConfig.Save();

                Program.g_bolHasModalForm = false;
            }
        }

    }
}
