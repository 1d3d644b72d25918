namespace service_ValviNex
{
    //Перечень моделей ПЧ по коду модели, полученному при подключении (Modbus_RTU.CFM_model_device)
    public enum CFM_Models
    {
        CFM110_GSCW0 = 110,
        CFM110_RS11 = 111,
        CFM210_RS12 = 210,          //сюда сводятся коды 0x0F, 0x10, 0x15, 0x16 (Modbus_RTU.search_device)
        CFM310_GSCW1 = 310,
        CFM310_RS13_PFC1 = 311,
        CFM310_RS13_PFC2 = 312,
        CFM310_RS13 = 313
    }
}
