/*
 * Holds the buffers for one device session: raw register arrays whose lengths come from the
 * constructor arguments, and data tables that the constructor lays out and groups into two data
 * sets, one for the saved settings file and one for the code lists. Callers fill the arrays and
 * table rows afterwards. The constructor chooses the log table's column set once, from soft_ver.
 */
using System.Data;
using Ionic.Zip;

namespace service_ValviNex
{
//------------------------Буфферная память----------------
    public class Data_buff
    {
        /// <summary>
        /// Allocated at field initialisation with a fixed length of 256, independent of the
        /// constructor arguments.
        /// </summary>
        public byte[] RxTx_buff=new byte[256];
       
        /// <summary>
        /// Settings and both user configuration arrays all get menu_items_size elements, so one
        /// index refers to the same menu item in each.
        /// </summary>
        public ushort[] CFM_settings;
        public ushort[] CFM_user_conf1;
        public ushort[] CFM_user_conf2;
        /// <summary>
        /// Sized separately by log_items_size.
        /// </summary>
        public ushort[] CFM_log;

        public DataTable CFM_soft_version = new DataTable();
        public DataTable CFM_save_table_settings = new DataTable();
        public DataTable CFM_user_CONF1 = new DataTable();
        public DataTable CFM_user_CONF2 = new DataTable();
        public DataTable CFM_save_table_logh = new DataTable();
        /// <summary>
        /// The five tables are added to this set in the constructor; a DataTable can belong to only
        /// one DataSet, so adding them to another set throws unless they are removed first.
        /// </summary>
        public DataSet CFM_save_table_space = new DataSet();
        
        /// <summary>
        /// Holds the error table and then the warning table, each with a code column and a
        /// description column.
        /// </summary>
        public DataSet CFM_Codes = new DataSet();
        public DataTable Errors_CODE = new DataTable();
        public DataTable Attention_CODE = new DataTable();

        public Data_buff(int soft_ver, int menu_items_size, int log_items_size)
        {
            CFM_settings = new ushort[menu_items_size];
            CFM_user_conf1 = new ushort[menu_items_size];
            CFM_user_conf2 = new ushort[menu_items_size];
            CFM_log = new ushort[log_items_size];


            CFM_save_table_space.DataSetName = "Файл настроек ПЧ";

            CFM_soft_version.TableName = "Версия микропрограммы ПЧ";
            CFM_save_table_settings.TableName = "Настройки ПЧ";
            CFM_user_CONF1.TableName = "Пользовательская конфигурация №1";
            CFM_user_CONF2.TableName = "Пользовательская конфигурация №2";
            CFM_save_table_logh.TableName = "Журнал ПЧ";

            CFM_Codes.DataSetName = "Перечень кодов ПЧ";
            Errors_CODE.TableName = "Коды ошибок";
            Attention_CODE.TableName = "Коды предупреждений";
            



            CFM_soft_version.Columns.Clear();
            CFM_soft_version.Rows.Clear();
            CFM_save_table_settings.Columns.Clear();
            CFM_save_table_settings.Rows.Clear();
            CFM_user_CONF1.Columns.Clear();
            CFM_user_CONF1.Rows.Clear();
            CFM_user_CONF2.Columns.Clear();
            CFM_user_CONF2.Rows.Clear();
            CFM_save_table_logh.Columns.Clear();
            CFM_save_table_logh.Rows.Clear();

            // Every column here and below is typed string, so numeric values must be turned into
            // text before they are stored in rows.
            CFM_soft_version.Columns.Add("Версия ПО(mjr)", typeof(string));
            CFM_soft_version.Columns.Add("Версия ПО(mnr)", typeof(string));
            CFM_soft_version.Columns.Add("Версия ПО(bld)", typeof(string));
            CFM_soft_version.Columns.Add("Модель ПЧ", typeof(string));

            CFM_save_table_settings.Columns.Add("Пункт меню", typeof(string));
            CFM_save_table_settings.Columns.Add("Значение", typeof(string));
            CFM_user_CONF1.Columns.Add("Пункт меню", typeof(string));
            CFM_user_CONF1.Columns.Add("Значение", typeof(string));
            CFM_user_CONF2.Columns.Add("Пункт меню", typeof(string));
            CFM_user_CONF2.Columns.Add("Значение", typeof(string));
            CFM_save_table_logh.Columns.Add("Код ошибки", typeof(string));
            CFM_save_table_logh.Columns.Add("Время (ч)", typeof(string));
            CFM_save_table_logh.Columns.Add("Время (мм.сс)", typeof(string));
            
            // Both branches add three columns, so the log table always has nine columns. For
            // example, soft_ver 50000 gives DC voltage, AC voltage and converter current at
            // zero-based positions 3 to 5, while 49999 puts voltage, current U and current V
            // there, so code that reads by index finds different meanings at the same positions.
            if (soft_ver >= 50000)
            {
                CFM_save_table_logh.Columns.Add("Напряжение DC", typeof(string));
                CFM_save_table_logh.Columns.Add("Напряжение AC", typeof(string));
                CFM_save_table_logh.Columns.Add("Ток ПЧ", typeof(string));
            }
            else
            {
                CFM_save_table_logh.Columns.Add("Напряжение", typeof(string));
                CFM_save_table_logh.Columns.Add("Ток U", typeof(string));
                CFM_save_table_logh.Columns.Add("Ток V", typeof(string));
            }
            // Added after the branch, so they sit at positions 6 to 8 in both layouts.
            CFM_save_table_logh.Columns.Add("Температура", typeof(string));
            CFM_save_table_logh.Columns.Add("Выходная частота", typeof(string));
            CFM_save_table_logh.Columns.Add("Заданная частота", typeof(string));
            
            // The order of these calls sets the Tables index: version 0, settings 1,
            // configurations 2 and 3, log 4.
            CFM_save_table_space.Tables.Add(CFM_soft_version);
            CFM_save_table_space.Tables.Add(CFM_save_table_settings);
            CFM_save_table_space.Tables.Add(CFM_user_CONF1);
            CFM_save_table_space.Tables.Add(CFM_user_CONF2);
            CFM_save_table_space.Tables.Add(CFM_save_table_logh);


            Errors_CODE.Columns.Clear();
            Errors_CODE.Rows.Clear();
            Attention_CODE.Columns.Clear();
            Attention_CODE.Rows.Clear();

            Errors_CODE.Columns.Add("Код", typeof(string));
            Errors_CODE.Columns.Add("Описание", typeof(string));
            Attention_CODE.Columns.Add("Код", typeof(string));
            Attention_CODE.Columns.Add("Описание", typeof(string));

            CFM_Codes.Tables.Add(Errors_CODE);
            CFM_Codes.Tables.Add(Attention_CODE);
        }

    }
}
