using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace service_ValviNex
{
    //Данная часть класса раскладывает параметры меню и журнала по версии ПО ПЧ
    partial class soft_constants
    {
        /// <summary>
        /// Заполняет подписи и поля параметров меню 1..8, их описания и описания столбцов журнала соответственно версии ПО.
        /// </summary>
        /// <param name="service_ver"> Сервисная версия конфигуратора </param>
        /// <param name="soft_ver"> Версия ПО ПЧ </param>
        /// <param name="model_ver"> Модель ПЧ </param>
        public void Init_IO_data(bool service_ver, int soft_ver, int model_ver, ref TextBox[] data_IO, ref Label[] name_data_IO,
                                 ref Menu_item[] menu_params, ref Menu_item[] log_params,
                                 ref TableLayoutPanel menu1_panel, ref TableLayoutPanel menu2_panel, ref TableLayoutPanel menu3_panel, ref TableLayoutPanel menu4_panel,
                                 ref TableLayoutPanel menu5_panel, ref TableLayoutPanel menu6_panel, ref TableLayoutPanel menu7_panel, ref TableLayoutPanel menu8_panel)
        {
            int[] reserve;  //резервные пункты меню: номер меню * 100 + номер пункта
            //В зависимости от версии ПО, задаем резервные пункты
            switch (soft_ver / 100)
            {
                // Only the version group counts here: soft_ver 40512 gives 405.
                case 405:
                    reserve = new int[] { 333 };
                    break;
                case 406:
                case 407:
                case 408:
                case 409:
                case 410:
                    reserve = new int[] { 333, 728 };
                    break;
                case 500:
                case 540:
                case 541:
                    reserve = new int[] { 333, 425, 728 };
                    break;
                default:
                    // Returning here leaves every panel, field, menu item and log column as it
                    // was.
                    return;     //для неизвестной версии ПО размеры меню нулевые, полей нет
            }
            //форматы ввода: разделитель дробной части - системный, как в control_of_key_char и float.Parse
            String sptr = Regex.Escape(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            String format_int = @"^\d+$";                           //целое без знака (коэф. 1)
            // The separator is escaped because a bare "." would match any character. With "," this
            // accepts "12,5" but not "12,55" or "-1".
            String format_dec = @"^\d+(" + sptr + @"\d)?$";         //один знак после разделителя (коэф. 10)
            String format_sdec = @"^-?\d+(" + sptr + @"\d)?$";      //то же со знаком
            // Both arrays are indexed by m - 1, so their order must match menus 1 to 8.
            TableLayoutPanel[] panels = { menu1_panel, menu2_panel, menu3_panel, menu4_panel, menu5_panel, menu6_panel, menu7_panel, menu8_panel };
            int[] sizes = { CFM_menu1_size, CFM_menu2_size, CFM_menu3_size, CFM_menu4_size, CFM_menu5_size, CFM_menu6_size, CFM_menu7_size, CFM_menu8_size };
            int i = 0;      //сквозной индекс параметра
            for (int m = 1; m <= 8; m++)
            {
                TableLayoutPanel panel = panels[m - 1];
                int row = 0;
                // This is paired with ResumeLayout below, so controls are added without a relayout
                // after each one.
                panel.SuspendLayout();
                panel.RowStyles.Clear();
                // The index i advances in the loop header, so it also counts reserved items
                // skipped by continue. The three arrays must hold at least the sum of the eight
                // sizes, and menu 2 starts at i = CFM_menu1_size.
                for (int n = 1; n <= sizes[m - 1]; n++, i++)
                {
                    String name = "Параметр " + m + "." + n;   //имя должно быть уникальным: файл сопоставляется по окончанию подписи
                    bool visible = (m != 8);                    //сервисное меню не показываем и в конфигурациях
                    // The default comes first. Each later match replaces the item, and the reserve
                    // check below overrides all of them.
                    menu_params[i] = new Menu_item(1, format_int, 0, 65535, visible);
                    if (m == 3)
                        menu_params[i] = new Menu_item(10, format_dec, 0, 1000, visible);
                    if (m == 1 && n == 1)
                    {
                        name = "Минимальная частота вращения [Гц]";
                        menu_params[i] = new Menu_item(10, format_dec, 0, 400, visible);
                    }
                    if (m == 1 && n == 2)
                    {
                        name = "Максимальная частота вращения [Гц]";
                        menu_params[i] = new Menu_item(10, format_dec, 0, 400, visible);
                    }
                    if (m == 2 && n <= 8)   //знак хранится в старшем бите (Calc_ScalingPRM_ToWRITE)
                    {
                        name = "Предустановленная частота " + n + " [Гц]";
                        menu_params[i] = new Menu_item(10, format_sdec, -400, 400, visible);
                    }
                    if (m == 7 && n == 1)
                    {
                        name = "Сторожевой таймер RS485 [сек]";
                        menu_params[i] = new Menu_item(10, format_dec, 0, 600, visible);
                    }
                    if (m == 8 && n == 1)   //"0" при записи заменяется на 1
                    {
                        name = "Калибровочный коэф. датчика температуры";
                        menu_params[i] = new Menu_item(1, format_int, 0, 1000, visible);
                    }
                    // This is set before the reserve check, so reserved fields also keep TabIndex
                    // equal to their index.
                    data_IO[i].TabIndex = i;    //по TabIndex control_of_char находит описание параметра
                    // For example, item 28 of menu 7 gives 728.
                    if (Array.IndexOf(reserve, m * 100 + n) >= 0)
                    {
                        // Anything reading name_data_IO must expect null at reserved indices.
                        // Their fields are not added to the panel and take no row.
                        name_data_IO[i] = null;     //резерв: в HMI не выводится, записывается как 1
                        menu_params[i] = new Menu_item(1, format_int, 0, 65535, false);
                        continue;
                    }
                    name_data_IO[i].Text = m + "." + n + " " + name;
                    name_data_IO[i].AutoSize = true;
                    name_data_IO[i].Anchor = AnchorStyles.Left;
                    data_IO[i].Dock = DockStyle.Fill;
                    panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    panel.Controls.Add(name_data_IO[i], 0, row);
                    panel.Controls.Add(data_IO[i], 2, row);
                    row++;
                }
                // Shown items take rows 0..row-1 and this filler row takes the last one, so five
                // shown items give RowCount 6.
                panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));    //остаток высоты панели под последней строкой
                panel.RowCount = row + 1;
                panel.ResumeLayout();
            }
            //Журнал: код ошибки, часы, минуты,секунды (коэф. - целый делитель слова: секунды -> минуты и секунды)
            log_params[0] = new Menu_item(1, "", 0, 0, true);
            log_params[1] = new Menu_item(1, "", 0, 0, true);
            log_params[2] = new Menu_item(60, "", 0, 0, true);
            // Only groups 500, 540 and 541 reach this branch, and there columns 3 to 5 change
            // meaning. For example, 40912 keeps the older layout.
            if (soft_ver >= 50000)
            {
                log_params[3] = new Menu_item(1, " В", 0, 0, true);     //Напряжение DC
                log_params[4] = new Menu_item(1, " В", 0, 0, true);     //Напряжение AC
                log_params[5] = new Menu_item(10, " А", 0, 0, true);    //Ток ПЧ
            }
            else
            {
                log_params[3] = new Menu_item(1, " В", 0, 0, true);     //Напряжение
                log_params[4] = new Menu_item(10, " А", 0, 0, true);    //Ток U
                log_params[5] = new Menu_item(10, " А", 0, 0, true);    //Ток V
            }
            log_params[6] = new Menu_item(1, " °C", 0, 0, true);        //Температура
            log_params[7] = new Menu_item(10, " Гц", 0, 0, true);       //Выходная частота
            log_params[8] = new Menu_item(10, " Гц", 0, 0, true);       //Заданная частота
        }
    }
}
