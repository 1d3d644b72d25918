/*
 * Gives the operator a calibration window that writes a signed, fixed-point reference value to a
 * device register over Modbus RTU. The constructor takes the driver, a source code and a caption;
 * the source code then picks the registers in every handler. On load the window sets a flag on the
 * owning MF_TEST form and writes a calibration code to register 0x0112. The point selector
 * rewrites that code with the chosen point, the button sends the scaled value, and closing the
 * window clears both the flag and the register.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace service_ValviNex
{
    public partial class calibration : Form
    {
        /// <summary>
        /// Read once, when the form is built. KeyPress lets only this separator through, and
        /// float.Parse in the click handler also uses the current culture, so the typed text
        /// matches what parsing expects.
        /// </summary>
        private string system_sptr = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        /// <summary>
        /// The constructor replaces this instance with the caller's driver. Every write in this
        /// form goes through it and uses its device_address.
        /// </summary>
        private Modbus_RTU modbus_clbrGO = new Modbus_RTU();
        /// <summary>
        /// Passed by ref to every write call. This form never reads its contents afterwards.
        /// </summary>
        private UInt16[] clbrGO_params_reading = new UInt16[1024];

        /// <summary>
        /// Source code set by the constructor. Load and the point selector handle 0 and 0x65–0x68,
        /// Load also handles 0x136, and the click handler handles its own wider set.
        /// </summary>
        private uint calibration_src = 0;

        /// <summary>
        /// The form must be shown with an MF_TEST as Owner, because Load and FormClosed cast Owner
        /// to that type.
        /// </summary>
        public calibration(Modbus_RTU MB_driver, uint clbr_code, String clbr_text) : base()
        {
            InitializeComponent();
            clbr_label.Text = clbr_text;
            calibration_src = clbr_code;
            modbus_clbrGO = MB_driver;

        }

        private void calibration_Load(object sender, EventArgs e)
        {
            // 0x0112 is the calibration-code register. The switch below fills in rv; an unknown
            // source returns before any write.
            UInt16 rg = 0x0112;
            UInt16 rv = 0x0000;

            // это механизм, который дает возможность выставленным в окне калибровки настройкам переписывать значения частоты в окне КФ в реальном времени
            // аналогично тому, как любое изменение частоты в окне КФ переписывает значение в окне калибровки (в поле кода калибровки)
            ((MF_TEST)Owner).CLBR_CLBR_NOW = true;

            // запись в выбор точки калибровки
            Yx_combo.Items.Add("В точке Y1 (LOW)");
            Yx_combo.Items.Add("В точке Y2 (HIGHT)");
            // Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged. That handler writes
            // the code first (index 0 adds no bit), and the switch below then writes the same
            // value again. For 0x136 only this method writes, because the handler has no case for
            // it.
            Yx_combo.SelectedIndex = 0;

            // выбор значения регистра кода калибровки
            switch(calibration_src)
            {
                case 0:
                    {
                        rv = 0x0020;
                        break;
                    }
                case 0x65:
                    {
                        rv = 0x0001;
                        break;
                    }
                /// 101
                /// 102
                /// 103
                /// 104
                /// для каналов КФ
                case 0x66:
                    {
                        rv = 0x0009;
                        break;
                    }
                case 0x67:
                    {
                        rv = 0x0003;
                        break;
                    }
                case 0x68:
                    {
                        rv = 0x000B;
                        break;
                    }
                /// 310
                /// для канала ТК
                case 0x136:
                    {
                        rv = 0x0010;
                        break;
                    }
                default:
                    {
                        // An unknown source gets no code write. The combo still holds both points
                        // and the button still works.
                        return;
                    }
            }

            // запись кода калибровки
            if (modbus_clbrGO.write_MBcommand_CFM(modbus_clbrGO.device_address, 0x06, rg, rv, ref clbrGO_params_reading) == true)
            {
                // write_MBcommand_CFM returns true on failure. The OKCancel answer is ignored and
                // the window stays open.
                MessageBox.Show("Ошибка записи регистра", "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }



        }

        /// <summary>
        /// Filters typed characters so the box accepts digits, Backspace, at most one '-' and at
        /// most one culture separator. With ',' as the separator, "-12,5" can be typed, while a
        /// second '-', a second ',' or a letter is swallowed. The caret position is not checked, so
        /// '-' may land anywhere.
        /// </summary>
        private void Yx_IN_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox _sndr = (TextBox)sender;

            if (char.IsDigit(e.KeyChar))
            {
                return;
            }
            if (e.KeyChar == 0x08) //Backspace
            {
                return;
            }
            // Once a '-' is in the text, only digits, Backspace and the separator get past this
            // point.
            if (_sndr.Text.IndexOf('-') != -1 && e.KeyChar.ToString() != system_sptr)   // проверяет есть ли в тексте текстбокса в первом части первая строка второй части, если есть то -1 - нет
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar == '-') // мы сейчас ввели символ "-", проврка, если он второй, т.е. есть в тексте чат "-"
            {
                // A first '-' is accepted even when the separator is already in the text.
                return;
            }
            // Reaching here means the key is not a digit, Backspace or '-'. If a separator already
            // exists, this key is blocked.
            if (_sndr.Text.IndexOf(system_sptr) != -1)
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar.ToString() == system_sptr)
            {
                return;
            }

            // Swallows every other character, such as letters or a '.' when the separator is ','.
            e.Handled = true;
        }

        /// <summary>
        /// Sends the scaled reference value to the register of the current source. An empty field,
        /// or one that is not a number (a lone minus or separator), only shows a message.
        /// </summary>
        private void calibration_go_Click(object sender, EventArgs e)
        {
            // A lone "-" or a lone separator gets past KeyPress but fails TryParse here, so it
            // ends in the "reference value" message.
            if(Yx_IN.TextLength > 0 && float.TryParse(Yx_IN.Text, out _))
            {
                UInt16 rg = 0;
                UInt16 rv = 0;
                float temp = 0;
                // Each source maps to its own register in 0x0100–0x0110. Most sources send
                // hundredths (×100); 0x136 sends tenths (×10).
                switch (calibration_src)
                {
                    case 0x05:
                        {
                            rg = 0x0100;
                            // The Int16 cast below truncates toward zero. For example, "1.239" ×
                            // 100 = 123.9 and is sent as 123.
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                    case 0x0A:
                        {
                            rg = 0x0101;
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                    case 0x018:
                        {
                            rg = 0x0102;
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                    case 0x136:
                        {
                            rg = 0x0103;
                            temp = float.Parse(Yx_IN.Text) * 10;
                            break;
                        }
                    case 0x0DC:
                        {
                            rg = 0x0104;
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                    case 0x65:
                        {
                            rg = 0x0105;
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                    case 0x66:
                        {
                            rg = 0x0106;
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                    case 0x67:
                        {
                            rg = 0x0107;
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                    case 0x68:
                        {
                            rg = 0x0108;
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                    case 0x69:
                        {
                            rg = 0x0109;
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                    case 0x0:
                        {
                            rg = 0x0110;
                            temp = float.Parse(Yx_IN.Text) * 100;
                            break;
                        }
                }

                // знак точки калибровки
                if (Yx_combo.SelectedIndex == 0) temp = -temp;
                // The LOW point (index 0) negates the scaled value, cast through Int16 to its two's
                // complement ("12.34" gives 0xFB2E). Worked example for the HIGH point: "12.34" becomes 1234
                // (0x04D2); source 0x136 scales by 10, so "12.3" becomes 123.
                rv = (UInt16)(Int16)temp;



                // Function 0x06 is the Modbus "write single register". On failure the method
                // returns with the text kept, so the operator can retry.
                if (modbus_clbrGO.write_MBcommand_CFM(modbus_clbrGO.device_address, 0x06, rg, rv, ref clbrGO_params_reading) == true)
                {
                    MessageBox.Show("Ошибка записи регистра", "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                else
                {
                    MessageBox.Show("Значение откалибровано", "Калибровка", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clears the field only after a successful write, so the next point needs a
                    // fresh value.
                    Yx_IN.Clear();
                }



            }
            else
            {
                MessageBox.Show("Нужно задать эталонное значение!", "Ошибка запроса", MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }



        }

        /// <summary>
        /// Bit 2 of the code carries the chosen point: index 1 adds 4. Source 0 gives 0x0020 or
        /// 0x0024, and source 0x65 gives 0x0001 or 0x0005. Source 0x136 has no case, so for it
        /// switching points writes nothing.
        /// </summary>
        private void Yx_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            UInt16 rg = 0x0112;
            UInt16 rv = 0x0000;
            UInt16 temp = (UInt16)Yx_combo.SelectedIndex;

            switch (calibration_src)
            {
                case 0:
                    {
                        rv = (UInt16)( 0x0020 | (temp << 2));
                        break;
                    }
                case 0x65:
                    {
                        rv = (UInt16)(0x0001 | (temp << 2));
                        break;
                    }
                /// 101
                /// 102
                /// 103
                /// 104
                /// для каналов КФ
                case 0x66:
                    {
                        rv = (UInt16)(0x0009 | (temp << 2));
                        break;
                    }
                case 0x67:
                    {
                        rv = (UInt16)(0x0003 | (temp << 2));
                        break;
                    }
                case 0x68:
                    {
                        rv = (UInt16)(0x000B | (temp << 2));
                        break;
                    }
                default:
                    {
                        return;
                    }

            }

            if (modbus_clbrGO.write_MBcommand_CFM(modbus_clbrGO.device_address, 0x06, rg, rv, ref clbrGO_params_reading) == true)
            {
                MessageBox.Show("Ошибка записи регистра", "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// Clears the owner's flag first, then writes 0 to 0x0112 for every source that Load wrote
        /// a code for. Any other source gets no write.
        /// </summary>
        private void calibration_FormClosed(object sender, FormClosedEventArgs e)
        {
            UInt16 rg = 0x0112;
            UInt16 rv = 0x0000;

            ((MF_TEST)Owner).CLBR_CLBR_NOW = false;

             switch (calibration_src)
            {
                // This case does the same as the grouped case below: it writes 0 to 0x0112 and
                // reports a failure.
                case 0:
                    {
                        // на всякий случай тут опять эти значения
                        if (modbus_clbrGO.write_MBcommand_CFM(modbus_clbrGO.device_address, 0x06, rg, rv, ref clbrGO_params_reading) == true)
                        {
                            MessageBox.Show("Ошибка записи регистра", "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        return;
                    }
                /// 101
                /// 102
                /// 103
                /// 104
                /// для каналов КФ
                case 0x65:
                case 0x66:
                case 0x67:
                case 0x68:
                // 0x136 is included here because Load writes its code even though the point
                // selector does not.
                case 0x136:
                    {
                        if (modbus_clbrGO.write_MBcommand_CFM(modbus_clbrGO.device_address, 0x06, rg, rv, ref clbrGO_params_reading) == true)
                        {
                            MessageBox.Show("Ошибка записи регистра", "Ошибка протокола", MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        return;
                    }
                default:
                    {
                        // A source unknown to Load had nothing written on open, so nothing is
                        // reset on close.
                        return;
                    }

            }

        }
    }
}
