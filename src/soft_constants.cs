namespace service_ValviNex
{
    //Данный класс содержит максимальные выходы номеров параметров для каждого из меню
    partial class soft_constants
    {

        public int CFM_menu1_size;   //Максимальный номер параметра для меню 1
        public int CFM_menu2_size;   //Максимальный номер параметра для меню 2
        public int CFM_menu3_size;   //Максимальный номер параметра для меню 3
        public int CFM_menu4_size;   //Максимальный номер параметра для меню 4
        public int CFM_menu5_size;   //Максимальный номер параметра для меню 5
        public int CFM_menu6_size;   //Максимальный номер параметра для меню 6
        public int CFM_menu7_size;   //Максимальный номер параметра для меню 7
        public int CFM_menu8_size;   //Максимальный номер параметра для меню 8
        /// <summary>
        /// The constructor sets this to the sum of the eight menu sizes.
        /// </summary>
        public int CFM_menuSUM_size; //Исодя из предыдущих параметров выставляется максимальное их значение.
        public int CFM_log_size; //Максимальный размер лога
        public int CFM_log_numb_size; //Максимальное количество снимаемых параметров, записанных в лог
        public int CFM_log_Err_numb; //Максимальное количество записываемых ошибок в логе
    
        public int delay; //задержка между управляющими командами

        /// <summary>
        /// Конструктор класса. Заполняет поля класса соответственно версии ПО.
        /// </summary>
        /// <param name="soft_ver"> Версия ПО УПП </param>
        public soft_constants(int soft_ver)
        {

            //В зависимости от версии ПО, заполняем поля класса
            switch (soft_ver / 100)
            {           
                // soft_ver / 100 is integer division, so the last two digits are dropped: 40612
                // gives 406. A result with no case here leaves every field at 0, delay included.
                case 405:
                    CFM_menu1_size = 18;
                    CFM_menu2_size = 18;
                    CFM_menu3_size = 33;
                    CFM_menu4_size = 10;
                    CFM_menu5_size = 8;
                    CFM_menu6_size = 16;
                    CFM_menu7_size = 14;
                    CFM_menu8_size = 8;
                    // Reads the eight sizes assigned just above, so it must stay after them; here
                    // 18+18+33+10+8+16+14+8 = 125.
                    CFM_menuSUM_size = CFM_menu1_size + CFM_menu2_size + CFM_menu3_size + CFM_menu4_size + CFM_menu5_size + CFM_menu6_size + CFM_menu7_size + CFM_menu8_size;
                    CFM_log_size = 63;
                    CFM_log_numb_size = 9;
                    CFM_log_Err_numb = 6;
                    delay = 40;
                    break;

                case 406:
                    CFM_menu1_size = 18;
                    CFM_menu2_size = 18;
                    CFM_menu3_size = 33;
                    CFM_menu4_size = 15;
                    CFM_menu5_size = 12;
                    CFM_menu6_size = 20;
                    CFM_menu7_size = 28;
                    CFM_menu8_size = 15;
                    // Here 18+18+33+15+12+20+28+15 = 159.
                    CFM_menuSUM_size = CFM_menu1_size + CFM_menu2_size + CFM_menu3_size + CFM_menu4_size + CFM_menu5_size + CFM_menu6_size + CFM_menu7_size + CFM_menu8_size;
                    CFM_log_size = 117;
                    CFM_log_numb_size = 9;
                    CFM_log_Err_numb = 12;
                    delay = 40;
                    break;
                // C# does not fall through between non-empty cases, so versions 407 to 410 each
                // jump to the 406 values.
                case 407:
                    goto case 406;
                case 408:
                    goto case 406;
                case 409:
                    goto case 406;
                case 410:
                    goto case 406;
                
                case 500:
                    CFM_menu1_size = 18;
                    CFM_menu2_size = 18;
                    CFM_menu3_size = 33;
                    CFM_menu4_size = 25;
                    CFM_menu5_size = 20;
                    CFM_menu6_size = 20;
                    CFM_menu7_size = 28;
                    CFM_menu8_size = 15;
                    // Here 18+18+33+25+20+20+28+15 = 177.
                    CFM_menuSUM_size = CFM_menu1_size + CFM_menu2_size + CFM_menu3_size + CFM_menu4_size + CFM_menu5_size + CFM_menu6_size + CFM_menu7_size + CFM_menu8_size;
                    CFM_log_size = 117;
                    CFM_log_numb_size = 9;
                    CFM_log_Err_numb = 12;
                    delay = 40;
                    break;
                // Differs from 500 only in the size of menu 1.
                case 540:
                    CFM_menu1_size = 20;
                    CFM_menu2_size = 18;
                    CFM_menu3_size = 33;
                    CFM_menu4_size = 25;
                    CFM_menu5_size = 20;
                    CFM_menu6_size = 20;
                    CFM_menu7_size = 28;
                    CFM_menu8_size = 15;
                    // Here 20+18+33+25+20+20+28+15 = 179.
                    CFM_menuSUM_size = CFM_menu1_size + CFM_menu2_size + CFM_menu3_size + CFM_menu4_size + CFM_menu5_size + CFM_menu6_size + CFM_menu7_size + CFM_menu8_size;
                    CFM_log_size = 117;
                    CFM_log_numb_size = 9;
                    CFM_log_Err_numb = 12;
                    delay = 40;
                    break;
                // Same values as 540.
                case 541:
                    CFM_menu1_size = 20;
                    CFM_menu2_size = 18;
                    CFM_menu3_size = 33;
                    CFM_menu4_size = 25;
                    CFM_menu5_size = 20;
                    CFM_menu6_size = 20;
                    CFM_menu7_size = 28;
                    CFM_menu8_size = 15;
                    CFM_menuSUM_size = CFM_menu1_size + CFM_menu2_size + CFM_menu3_size + CFM_menu4_size + CFM_menu5_size + CFM_menu6_size + CFM_menu7_size + CFM_menu8_size;
                    CFM_log_size = 117;
                    CFM_log_numb_size = 9;
                    CFM_log_Err_numb = 12;
                    delay = 40;
                    break;


            }
        
        }
    }

    
}
