/*
 * Shows every light that StageLights has loaded in a grid. The operator can type two power values
 * and an index for each light. Those values are clamped against the light's maximum power, and a
 * click on a Set link sends them to Light.Instance; an OffAll button turns every light off.
 * StageLights is a lazily created singleton that reads the light table from a CSV file once. For
 * each row it builds an Illumination and stores it under a LightInfo key. Each grid row carries a
 * text key built from that LightInfo, and the handlers split that key back into type, color and
 * index to address the light.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonLibrary;
using Hardware;

namespace Light
{
    public partial class LightControl : BaseUserControl
    {
        public LightControl()
        {
            InitializeComponent();
            // Only the designer columns appear, each bound through its DataPropertyName, so a new
            // LightControlInfor property does not show up unless a matching column is added.
            grdLightControl.AutoGenerateColumns = false;
            // Mono raises CellValidated before it stores the typed value: validate once more when the edit has ended.
            grdLightControl.CellEndEdit += grdLightControl_CellValidated;
            // The shared list is cleared before it is refilled, so building a second LightControl
            // replaces the rows of the first instead of duplicating them.
            Light.Instance.LightControlInforList.Clear();

            // Rows follow the sorted key order of StageLights, so the grid order matches
            // LightInfo.CompareTo.
            foreach (LightInfo info in StageLights.Instance.AllLightInfo)
            {
                LightControlInfor Tmpinfo = new LightControlInfor();

                string Illumination = info.LightType.ToString();
                string Color = info.LightColor.ToString();
                string index = info.LightIndex.ToString();
                string StationCode = CommonLibrary.SystemConfig.Instance.StationCode;

                // This builds a key such as "<type>_<color>_2_<station>". The handlers split it on
                // '_' and act only when there are exactly four parts, so none of these pieces may
                // contain an underscore.
                Tmpinfo.Illumination = Illumination + "_" + Color + "_" + index + "_" + StationCode;
                // The hidden colIllumination column keeps the raw key, and this translated text is
                // what the visible column shows.
                Tmpinfo.Illumination_CN = GetLanguageText(Tmpinfo.Illumination);
                Tmpinfo.Power = 0;
                Tmpinfo.Power2 = 0;
                Tmpinfo.InspectIndex = 0;


                Light.Instance.LightControlInforList.Add(Tmpinfo);
            }
            // The grid binds to the same list object that Light.Instance holds.
            grdLightControl.DataSource = Light.Instance.LightControlInforList;

        }
        private String GetLanguageText(String text, params object[] paras)
        {
            return Common.Utility.GlobalFunction.GetLanguageText(text, paras);
        }

        /// <summary>
        /// Any exception from CloseAllLight is swallowed, so the button gives no feedback on
        /// failure.
        /// </summary>
        private void btnoffall_Click(object sender, EventArgs e)
        {
            try
            {
                Light.Instance.CloseAllLight();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The column is taken from CurrentCell rather than from e, so the check relies on the
        /// click having made the link cell current.
        /// </summary>
        private void grdLightControl_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //将该值转换为power数值
                if (grdLightControl.Columns[grdLightControl.CurrentCell.ColumnIndex].Name != "colSet")
                {
                    return;
                }

                UILogFile.WriteLog("Click button to light power.");
                // An empty cell has a null Value, so ToString throws here and the exception is
                // only logged.
                string Illumination = grdLightControl.Rows[grdLightControl.CurrentCell.RowIndex].Cells["colIllumination"].Value.ToString();
                // If a power text does not parse, 0 is sent instead, which sets that channel to
                // zero.
                double power = DataUtil.ParseDouble(grdLightControl.Rows[grdLightControl.CurrentCell.RowIndex].Cells["colPower"].Value.ToString(), 0);
                double power2 = DataUtil.ParseDouble(grdLightControl.Rows[grdLightControl.CurrentCell.RowIndex].Cells["colPower2"].Value.ToString(), 0);


                String[] TmpIllumination = Illumination.Split('_');
                if (TmpIllumination.Length != 4)
                {
                    return;
                }
                // An unknown enum name makes Enum.Parse throw, and the catch below logs the
                // failure.
                IlluminationTypes type = (IlluminationTypes)Enum.Parse(typeof(IlluminationTypes), TmpIllumination[0]);
                IlluminationColors color = (IlluminationColors)Enum.Parse(typeof(IlluminationColors), TmpIllumination[1]);
                int index = DataUtil.ParseInt(TmpIllumination[2],0);

                // The second index part defaults to 0 when it does not parse, so a malformed key
                // addresses light 0.
                Light.Instance.SetIntensity(type, color, power, power2, index);
                UILogFile.WriteLog("Click button to set light power successfully.");

            }
            catch (Exception ex)
            {
                UILogFile.WriteLog("Click button to light power successfully:" + ex.Message);
            }
        }
        /// <summary>
        /// Besides CellValidated, this handler is also attached to CellEndEdit, so it can run twice
        /// for one edit. Each pass only clamps a value that is already in range, so running it
        /// again changes nothing.
        /// </summary>
        private void grdLightControl_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //数据验证
                if (grdLightControl.Columns[grdLightControl.CurrentCell.ColumnIndex].Name != "colPower"
                    && grdLightControl.Columns[grdLightControl.CurrentCell.ColumnIndex].Name != "colPower2" 
                    && grdLightControl.Columns[grdLightControl.CurrentCell.ColumnIndex].Name != "colInspectIndex"
                    )
                {
                    return;
                }

                string Illumination = grdLightControl.Rows[e.RowIndex].Cells["colIllumination"].Value.ToString();
                // The value is read through e.ColumnIndex, while the column filter above uses
                // CurrentCell.
                string Value = grdLightControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                string ColumnName = grdLightControl.Columns[grdLightControl.CurrentCell.ColumnIndex].Name;
                
                String[] TmpIllumination = Illumination.Split('_');
                if (TmpIllumination.Length != 4)
                {
                    return;
                }
                IlluminationTypes type = (IlluminationTypes)Enum.Parse(typeof(IlluminationTypes), TmpIllumination[0]);
                IlluminationColors color = (IlluminationColors)Enum.Parse(typeof(IlluminationColors), TmpIllumination[1]);
                int index = DataUtil.ParseInt(TmpIllumination[2], 0);
                // The maximum comes from Light.Instance for the light named by the row key, and
                // the power columns are clamped against it.
                double maxlight = Light.Instance.GetLightMaxPower(type, color, index);
                switch (ColumnName.ToUpper())
                {
                    case "COLPOWER":
                    case "COLPOWER2":
                        // Power values are clamped to the range 0 to (int)maxlight. With a maximum
                        // of 255.9, for example, "300" becomes 255 and "-5" becomes 0. The cast
                        // drops the fraction.
                        if (DataUtil.ParseInt(Value) < 0)
                        {
                            grdLightControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                        }
                        else if (DataUtil.ParseInt(Value) > (Int32)maxlight)
                        {
                            grdLightControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (Int32)maxlight;
                        }
                        break;
                    // The index column gets only a lower bound of 0.
                    case "COLINSPECTINDEX":
                        if (DataUtil.ParseInt(Value) < 0)
                        {
                            grdLightControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any failure, such as a null cell or a bad key, the pending edit is cancelled
                // so the cell returns to its previous value.
                this.grdLightControl.CancelEdit();
                UILogFile.WriteLog(ex);
            }
        }

    }

    /// <summary>
    /// Holds one Illumination for each distinct LightInfo, loaded from LightParams.csv when the
    /// singleton is first created.
    /// </summary>
    class StageLights
    {
        private static object _objLock = new object();
        private static StageLights _instance = null;
        public static StageLights Instance
        {
            get
            {
                // This uses double-checked locking: the outer test avoids taking the lock once the
                // instance exists, and the inner test stops two threads that raced past the outer
                // test from both building and loading the table.
                if (_instance == null)
                {
                    lock (_objLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new StageLights();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Keys are looked up through LightInfo.CompareTo, so two LightInfo objects with the same
        /// ToString text count as the same key even though they are different objects.
        /// </summary>
        private SortedList<LightInfo, Illumination> _illuminationList = new SortedList<LightInfo, Illumination>(5);

        private StageLights()
        {
            // A failed import is reported by a dialog, and the singleton still comes into being
            // with whatever rows were stored before the error.
            ImportFromCSV(CommonLibrary.GlobeVariables.SystemConfigPath + "LightParams.csv");
        }

        /// <summary>
        /// These are the column positions in each CSV row, so their order must match the column
        /// order of the file.
        /// </summary>
        private enum ParamIndex
        {
            FileName,
            IP,
            ComPort,
            P1Name,
            P2Name,
            PowerLimitL,
            PowerLimitH,
            LightLimitL,
            LightLimitH,
            LightPort,
            IlluminationType,
            IlluminationColor,
            MaxVoltage,
            MaxCurent,
            index,
            Type
        }

        private bool ImportFromCSV(string csvPath)
        {
            try
            {
                using (Common.Utility.CsvFileReader csvReader = new Common.Utility.CsvFileReader(csvPath, Encoding.GetEncoding("GB2312")))
                {
                    Illumination iLed = null;
                    Common.Utility.CsvRow cellValues = new Common.Utility.CsvRow();
                    // This counts rows read, so the first row can be skipped as the header. It is
                    // unrelated to the index column.
                    int index = 0;
                    while (csvReader.ReadRow(cellValues))
                    {
                        if (index != 0)//index=0是数据项名称行
                        {
                            iLed = new Illumination();
                            // The curve is named from the FileName column and maps power to light
                            // through two points, (PowerLimitL, LightLimitL) and (PowerLimitH,
                            // LightLimitH).
                            iLed.LedPeCurve = new PeCurve(cellValues[(int)ParamIndex.FileName], new string[] { cellValues[(int)ParamIndex.P1Name], cellValues[(int)ParamIndex.P2Name] });
                            iLed.LedPeCurve.AddPePoint(new PePoint(DataUtil.ParseDouble(cellValues[(int)ParamIndex.PowerLimitL]), DataUtil.ParseDouble(cellValues[(int)ParamIndex.LightLimitL])));
                            iLed.LedPeCurve.AddPePoint(new PePoint(DataUtil.ParseDouble(cellValues[(int)ParamIndex.PowerLimitH]), DataUtil.ParseDouble(cellValues[(int)ParamIndex.LightLimitH])));

                            // Picks the type in the IElecOutputDevice assembly whose simple name
                            // equals the row's Type column. A row with no matching type is not
                            // stored at all.
                            foreach (Type t in (from obj in typeof(IElecOutputDevice).Assembly.GetTypes()
                                                where typeof(IElecOutputDevice).IsAssignableFrom(obj)
                                                select obj))
                            {
                                if (t.Name == cellValues[(int)ParamIndex.Type])
                                {
                                    // The device type needs a constructor taking (string, string,
                                    // uint, double, double). Without one, constructorInfo is null,
                                    // the Invoke throws, and the whole import stops at that row.
                                    System.Reflection.ConstructorInfo constructorInfo = t.GetConstructor(new Type[] { typeof(string), typeof(string), typeof(uint), typeof(double), typeof(double) });
                                    // The last device argument is the LightLimitH column.
                                    iLed.ElecOutputDevice = (IElecOutputDevice)constructorInfo.Invoke(new object[] { cellValues[(int)ParamIndex.IP], cellValues[(int)ParamIndex.ComPort], uint.Parse(cellValues[(int)ParamIndex.LightPort]), double.Parse(cellValues[(int)ParamIndex.MaxVoltage]), double.Parse(cellValues[(int)ParamIndex.LightLimitH]) });
                                    // A later row with the same type, color and index replaces the
                                    // earlier one.
                                    this[(IlluminationTypes)Enum.Parse(typeof(IlluminationTypes), cellValues[(int)ParamIndex.IlluminationType]),
                                        (IlluminationColors)Enum.Parse(typeof(IlluminationColors), cellValues[(int)ParamIndex.IlluminationColor]),
                                        DataUtil.ParseInt(cellValues[(int)ParamIndex.index])] = iLed;
                                    break;
                                }
                            }
                        }
                        index++;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                Common.Utility.MessageDialog.Show("Import LightParam error!");
                return false;
            }
        }

        public Illumination this[IlluminationTypes type, IlluminationColors color, int index]
        {
            get
            {
                // A new key object works for lookup because comparison uses its text, not its
                // reference. A missing light returns null.
                LightInfo info = new LightInfo() { LightType = type, LightColor = color, LightIndex = index };
                Illumination iled = null;
                _illuminationList.TryGetValue(info, out iled);
                return iled;
            }
            private set
            {
                LightInfo info = new LightInfo() { LightType = type, LightColor = color, LightIndex = index };

                if (_illuminationList.ContainsKey(info))
                {
                    _illuminationList[info] = value;
                    // Every stored Illumination is subscribed, so its power changes reach
                    // IlluminationPowerChangedHandler.
                    value.PowerChanged += IlluminationPowerChangedHandler;
                }
                else
                {
                    _illuminationList.Add(info, value);
                    value.PowerChanged += IlluminationPowerChangedHandler;
                }
            }
        }

        public Illumination[] this[IlluminationTypes type, IlluminationColors color]
        {
            get
            {
                List<Illumination> list = new List<Illumination>();

                // This is a linear scan over all keys. It returns an empty array when nothing
                // matches, in sorted key order otherwise.
                foreach (LightInfo info in _illuminationList.Keys)
                {
                    if (info.LightType == type && info.LightColor == color)
                    {
                        list.Add(_illuminationList[info]);
                    }
                }
                return list.ToArray();
            }
        }

        public Illumination[] this[IlluminationTypes type, int index]
        {
            get
            {
                List<Illumination> list = new List<Illumination>();

                foreach (LightInfo info in _illuminationList.Keys)
                {
                    if (info.LightType == type && info.LightIndex == index)
                    {
                        list.Add(_illuminationList[info]);
                    }
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Each color appears once, in the order in which it first occurs among the sorted keys for
        /// that type.
        /// </summary>
        public IlluminationColors[] GetAllIlluminationColors(IlluminationTypes type)
        {
            List<IlluminationColors> list = new List<IlluminationColors>();

            foreach (LightInfo info in _illuminationList.Keys)
            {
                if (info.LightType == type && !list.Contains(info.LightColor))
                {
                    list.Add(info.LightColor);
                }
            }
            return list.ToArray();
        }

        public event LightStatusEvent LightStatusChanged;
        private void IlluminationPowerChangedHandler(Illumination led, double power)
        {
            LightInfo info = null;
            // Finds the key by reference equality of the stored Illumination. An Illumination that
            // is not in the list raises no event.
            foreach (LightInfo key in _illuminationList.Keys)
            {
                if (_illuminationList[key] == led)
                {
                    info = key;
                    break;
                }
            }

            if (info != null && LightStatusChanged != null)
            {
                // A power above 0.0001 counts as on, so 0.00005 is reported as off.
                bool isTurnOn = power > 0.0001;
                LightStatusChanged(info, isTurnOn);
            }
        }

        public IList<LightInfo> AllLightInfo
        {
            get
            {
                // SortedList.Keys is a read-only view that stays in step with the list.
                return _illuminationList.Keys;
            }
        }
    }

    /// <summary>
    /// Identifies a light by type, color and index. Sorting and equality both depend only on the
    /// text that ToString builds.
    /// </summary>
    public class LightInfo : IComparable<LightInfo>
    {
        public LightInfo()
        {
        }

        public LightInfo(IlluminationTypes type, IlluminationColors color, int index)
        {
            LightType = type;
            LightColor = color;
            LightIndex = index;
        }

        public IlluminationTypes LightType { get; set; }

        public IlluminationColors LightColor { get; set; }

        public int LightIndex { get; set; }

        public override string ToString()
        {
            return LightType.ToString() + " " + LightIndex.ToString() + " " + LightColor.ToString() + " light";
        }

        /// <summary>
        /// String.CompareTo compares by the current culture, character by character. For the same
        /// type, "… 10 …" therefore sorts before "… 2 …", and index 10 comes before index 2.
        /// </summary>
        public int CompareTo(LightInfo other)
        {
            return ToString().CompareTo(other.ToString());
        }
    }

}
