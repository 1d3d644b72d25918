using System;
using System.Linq;
using System.IO.Ports;
using System.Threading.Tasks;

    namespace service_ValviNex
    {
        /// <summary>
        /// Flags shared between the UI thread and the search task. FLAG_END_SEARCH_CFM_NOW is the
        /// cancel request the search loop polls; the other two tell Close that a search is in
        /// progress.
        /// </summary>
        public class FLAGs
        {
            public bool FLAG_NOW_SEARCH_CFM = false;
            public bool FLAG_END_SEARCH_CFM_NOW = false;
            public bool FLAG_async_CONNECT_NOW = false;
        }

//------------------------------Класс связи с ПЧ по интерфейсу  RS-485/MODbus--------------------------        
        public class Modbus_RTU
        {
            public SerialPort port = new SerialPort();
            /// <summary>
            /// Open overwrites this with addr; a successful search then stores the address that
            /// answered.
            /// </summary>
            public byte device_address = 0x51;      //значение по умолчанию

            /// <summary>
            /// Index 1 is the baud rate; indexes 2 and 3 are spelled as Parity and StopBits enum
            /// names. Index 0 starts empty.
            /// </summary>
            public string[] port_settings = new string[4] { "", "19200", "None", "One" };

            /// <summary>
            /// Every exchange method below returns true on failure and false on success, and leaves
            /// the reason or result text here.
            /// </summary>
            public string modbusStatus;

            /// <summary>
            /// Filled by a successful search from reply bytes 3 to 6, most significant first.
            /// </summary>
            public uint device_serial=0;                //глобальный серийный номер подключенного устройства

            public FLAGs flags = new FLAGs();

            /// <summary>
            /// Has to be supplied through get_form_to_MB before Open, because search_device calls
            /// its status bar methods from the worker thread.
            /// </summary>
            private check_device_FORM search_form;

            /// <summary>
            /// Rises by 4 per scanned address, so a full scan of 247 addresses reaches 988; success
            /// then sets 1000 and failure 0.
            /// </summary>
            private int status_progress = 0;                         //прогресс поиска устройства

            public int CFM_soft_ver_major = 0;     //текущая версия ПО ЧРП
            public int CFM_soft_ver_minor = 0;     //текущая версия ПО ЧРП
            public int CFM_soft_build_ver = 0;     //билдовая версия ПО ПЧ
            public int CFM_model_device = 0;       //модель оборудования

            public void get_form_to_MB(check_device_FORM form_tmp)
            {
                search_form = form_tmp;
            }
    
//--------------------------------Непосредственные команды связи с устройством-------------------------------
//----------------------------------------открыть com порт------------------------------------------------------
            public async Task<bool> Open(string portName, int baudRate, int databits, Parity parity, StopBits stopBits, byte addr, bool search_all_address)
            { 

                // Port settings can only be changed while the port is closed, so they are applied
                // just here. ReadTimeout starts at 1000 ms; a scan may drop it to 50 ms.
                if (!this.port.IsOpen)
                {
                    this.port.PortName = portName;
                    this.port.BaudRate = baudRate;
                    this.port.DataBits = databits;
                    this.port.Parity = parity;
                    this.port.StopBits = stopBits;
                    this.port.ReadTimeout = 1000;
                    this.port.WriteTimeout = 1000;
                    this.device_address = addr;

                    try
                    {
                        this.port.Open();       
                        // Flags are cleared before searching so a cancel left over from an earlier
                        // search does not stop this one.
                        this.flags.FLAG_END_SEARCH_CFM_NOW = false;
                        this.flags.FLAG_NOW_SEARCH_CFM = false;

                        // search_all_address is passed on as the scan switch: when false only addr is
                        // tried, when true a silent or foreign reply starts a scan of addresses 1 to
                        // 247.
                        var result = await search_device(device_address, search_all_address);     //асинхронный пойск устройства, если false выходим
                        // Cleared after the search so a later Close shuts the port directly
                        // instead of only requesting a cancel.
                        this.flags.FLAG_NOW_SEARCH_CFM = false;
                        this.flags.FLAG_async_CONNECT_NOW = false;

                        if (!result)                                    //устройство по умолчанию не найдено - не открываем порт
                        {    
                            // Returns false both when no device was found and when the search was
                            // cancelled; after a cancel the loop has already closed the port.
                            this.port.Close();
                            return false;
                        }
                    }
                    catch (Exception er)        //если ошибка - выходим
                    {
                        // Exceptions thrown inside the search task are rethrown by await and
                        // handled here too; the port is closed and the search flags cleared, so a
                        // later Close or Open does not take the search as still running.
                        this.flags.FLAG_NOW_SEARCH_CFM = false;
                        this.flags.FLAG_async_CONNECT_NOW = false;
                        this.port.Close();
                        this.modbusStatus = "Ошибка соединения " + portName + ": " + er.Message;
                        return false;
                    }
                    this.modbusStatus = (portName + "соединение установлено");
                    return true;
                }
                else  //если порт уже был открыт - сообщение, return false 
                {
                    this.modbusStatus = (portName + " уже подключен");
                    return false; 
                }
            }


//--------------------------асинхронный пойск устройства------------------------------------
            public Task<bool> search_device(byte address, bool search_all_address)
            {
                // Scan counter. It starts at 0 and is raised before use, so scanned addresses run
                // from 1 to 247, the Modbus unicast range.
                byte address_tmp = 0x00;

                // Set on the first timeout; from then on the reset frame is skipped and reads wait
                // only 50 ms.
                bool time_out = false;          //флаг если не отвечает устройство
                bool error_rx = false;
                bool switch_version = false;
                bool err_CRC = false;                    //возвращаемый флаг ошибки целостности данных

                flags.FLAG_NOW_SEARCH_CFM = false;

                status_progress = 0;

                byte[] message = new byte[5];
                // Full probe reply: address, command, one byte, serial in bytes 3 to 6, model in 7
                // and 8, version in 9 to 11, CRC in 12 and 13. A 9-byte short reply carries only
                // the serial before its CRC.
                byte[] response = new byte[14];                           //буффер чтения порта

                // These locals are captured by the task's lambda, so each search_device call has
                // its own set.
                bool   timeout_exception_EVENT = false;

                 //run from method and return bool status
                return Task.Run(() =>
                    {
                        flags.FLAG_async_CONNECT_NOW = true;

                        while (true)       //запускаем поиск 
                        {
                            // A cancel is carried out by closing the port here, which ends the
                            // loop just below. It is polled once per probe, so it takes effect
                            // after up to one read timeout.
                            if (flags.FLAG_END_SEARCH_CFM_NOW && port.IsOpen)      //если нажата кнопка ОТМЕНА - выходим из цикла
                            {
                                port.Close();
                            }

                            if (!port.IsOpen)
                            {
                                break;
                            }
 
                            if (!time_out)               //не ответило устройство - пойстройка mbPORT
                            {
                                // The 20 ms pause gives the device time to handle the reset before
                                // the probe; the reset's own reply is thrown away next.
                                BuildMessage(address, 65, 1, 0, ref message);  //команда smart драйвер сбросить состояние обмена  
                                port.Write(message, 0, message.Length);
                                System.Threading.Thread.Sleep(20);
                            }

                            // Drops the reset reply and any stale bytes so the probe's answer
                            // starts at response[0].
                            port.DiscardInBuffer();

                            BuildMessage(address, 65, 0, 0, ref message);    //код опроса на наличие устройства
                            port.Write(message, 0, message.Length);        //записываем в порт запрос

                            timeout_exception_EVENT = false;
                            // Cleared before each probe, as every other request starts with a new
                            // buffer: bytes left by an earlier reply would spoil the CRC check of a
                            // shorter one, and the same address would be probed again and again.
                            Array.Clear(response, 0, response.Length);
                            try
                            {
                                // GetResponse wants all 14 bytes; a device sending the 9-byte
                                // reply makes it time out with those 9 already in response.
                                error_rx = GetResponse(65, ref response);    //Получает ответ от устройства и сохраняет его в переменной response
                                err_CRC = !CheckRxData(response);	         //проверяем CRC код пакета ответа
                                switch_version = true;
                            }
                            catch (TimeoutException)
                            {
                                timeout_exception_EVENT = true;
                            }

 
                            // Before counting a failure, the first 9 bytes are checked as a
                            // complete short reply with its own CRC.
                            if (err_CRC || timeout_exception_EVENT)      //ошибка целостности данных или нет предачи данных по timeout - если сработало одно из условий, то
                            {
                                byte[] packet = new byte[9];
                                Array.Copy(response, 0, packet, 0, 9);   //если стандартный пакет не принят во время запроса версии, берем первую часть из пакета и проверяем CRC
                                err_CRC = !CheckRxData(packet);
                                // A valid short reply counts as an answer, but without version
                                // information.
                                if (!err_CRC)
                                {
                                    timeout_exception_EVENT = false;
                                    switch_version = false;
                                }
                            }

                            {
                                if (!timeout_exception_EVENT)              //если приняли пакет, анализируем
                                {
                                    // error_rx is set when byte 1 came back as 65 + 0x80 = 0xC1,
                                    // an exception reply.
                                    if (!err_CRC && !error_rx)             //если нет ошибок CRC и ошибки протокола
                                    {
                                        //все правильно - получен пакет от устройства
                                        flags.FLAG_NOW_SEARCH_CFM = false;      //закончили поиск
                                        // Restores the 1000 ms timeout that a scan lowers to 50
                                        // ms.
                                        port.ReadTimeout = 1000;	     //восстановили время ожидания ответа от устройства

                                        device_address = address;
                                        // Serial is big-endian in bytes 3 to 6: 00 01 02 03 gives
                                        // 0x00010203 = 66051. Byte 3 is cast to uint before the
                                        // 24-bit shift so a set top bit never turns it negative;
                                        // the other shifts fit in int, so Convert.ToUInt32 cannot
                                        // throw.
                                        uint ser = (uint)response[3] << 24;
                                        ser |= Convert.ToUInt32(response[4] << 16);
                                        ser |= Convert.ToUInt32(response[5] << 8);
                                        ser |= Convert.ToUInt32(response[6]);

                                        device_serial = ser;
                                        search_form.set_search_statusbar(1000);     //устанавливаем полный статус выполнения

                                        if (switch_version)
                                        {
                                            CFM_soft_ver_major = response[9];
                                            CFM_soft_ver_minor = response[10];
                                            CFM_soft_build_ver = response[11];
                                            // Model is big-endian in bytes 7 and 8, just before
                                            // the version bytes 9 to 11.
                                            CFM_model_device = response[7] << 8 | response[8];

                                            // Four raw codes fold to 210 and four to 230; any
                                            // other code is kept as read.
                                            switch (CFM_model_device)
                                            {
                                                case 0x0F:
                                                case 0x10:
                                                case 0x15:
                                                case 0x16:
                                                
                                                CFM_model_device = 210;
                                                break;

                                                case 0x11:
                                                case 0x12:
                                                case 0x17:
                                                case 0x18:
                                                CFM_model_device = 230;
                                                break;
                                                
                                                default:
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            CFM_soft_ver_major = 4;     //если версии ПО нет, то считаем оборудование новое, с версией 4.5.0
                                            CFM_soft_ver_minor = 5;     
                                            CFM_soft_build_ver = 0;
                                            CFM_model_device = 0;
                                        }
                                        return true;                        //выходим с флагом УСПЕХ
                                    }
                                    else   //если не смогли соединится
                                    {
                                        // Without scanning, any failed answer at the first address
                                        // ends the search.
                                        if (!search_all_address)
                                        {
                                            this.modbusStatus = ("Ошибка подключения к устройству!\nПроверьте настройку подключения и наличие надежного соединения ПК с устройством.");

                                            address_tmp = 0x00;
                                            address = 0x51;
                                            return false;
                                        }

                                        // With a bad CRC, each continue probes the same address
                                        // again, because the address step at the end of the loop
                                        // is skipped; only a reply matching none of the three
                                        // tests moves on to the next address.
                                        if (err_CRC)    //ошибка целостности, но наверняка пакет наш
                                        {
                                            if (response[0] == address) { continue; }            //если правильный адрес, но команда не соответствует, то следуюший пойск
                                            if (response[1] == 65) { continue; }                 //если адрес ответа не является адресом устройства, следуюший пойск
                                            if (response[2] == 0) { continue; }			         //если ответ ошибочный - следуюший пойск

                                            //если вышли дальше, значит было совпадение по адресу, команде, и выдано устройством
                                            flags.FLAG_NOW_SEARCH_CFM = true;		             //найти в списке такой адрес и ответить

                                        }
                                        else	//плохая связь, пакетов не принято нет
                                        {
                                            // Reached when the CRC is valid but the device sent an
                                            // exception reply; scanning stops with a failure.
                                            this.modbusStatus = ("Ошибка подключения к устройству!\nПроверьте настройку подключения и наличие надежного соединения ПК с устройством.");
                                           
                                            address_tmp = 0x00;
                                            address = 0x51;
                                            search_form.set_search_statusbar(0);
                                            return false;
                                        }
                                    }
                                }
                                else                      //если данные устройства не получены - устройство не ответило по тайм-ауту
                                {
                                    if (!search_all_address)
                                    {
                                        this.modbusStatus = ("Ошибка подключения к устройству!\nПроверьте настройку подключения и наличие надежного соединения ПК с устройством.");
                                        
                                        address_tmp = 0x00;
                                        address = 0x51;
                                        search_form.set_search_statusbar(0);
                                        return false;
                                    }

                                    // The first timeout switches to a fast scan: 50 ms per read
                                    // and no reset frame, so a silent bus costs at least 247 × 50
                                    // ms ≈ 12.4 s.
                                    flags.FLAG_NOW_SEARCH_CFM = true;		                //уменьшить тайм-аут и начать пойск с начала
                                    time_out = true;				        //флаг, ок 	
                                    port.ReadTimeout = 50;	
                                }
                            }

                            // The address step runs only when this flag is set; a continue above
                            // or a success skips it.
                            if (flags.FLAG_NOW_SEARCH_CFM)		        //если флаг для поиска, то повторить пакеты
                            {
                                this.search_form.visible_search_statusbar(true);            //показать статус пойска устройства

                                address_tmp++;
                                // Stops after 247 so the byte counter never goes past 248 and
                                // cannot wrap.
                                if (address_tmp > 247)	 //перепор все 247 адреса
                                {
                                    this.modbusStatus = ("Ошибка подключения к устройству!\nПроверьте настройку подключения и наличие надежного соединения ПК с устройством.");
                                        
                                    address_tmp = 0x00;
                                    address = 0x51;
                                    search_form.set_search_statusbar(0);
                                    return false;
                                }
                                else
                                {
                                    address = address_tmp;
                                    search_form.set_search_statusbar(status_progress += 4);
                                }
                            }
                        }

                        // Only reached by leaving the loop, that is when the port was closed by a
                        // cancel or from elsewhere.
                        this.modbusStatus = ("Подключение отменено.");

                        // Both flags are cleared so a later Close or Open does not see a stale
                        // cancel.
                        flags.FLAG_END_SEARCH_CFM_NOW = false;
                        flags.FLAG_NOW_SEARCH_CFM = false;
                        return false;
                    });
            }

			
			//Закрыть порт с именем указанным в переменной portName
			public bool Close()
			{
				if (this.port.IsOpen)
				{
					try
					{
                        // During a search Close only raises the cancel flag and returns true; the
                        // search loop closes the port on its next pass.
                        if (this.flags.FLAG_NOW_SEARCH_CFM || flags.FLAG_async_CONNECT_NOW)   //если идет поиск устройства, сначала отменим поиск
                        { 
                            this.flags.FLAG_END_SEARCH_CFM_NOW = true;
                        }
                        else
                        {
                            this.port.Close();
                            this.modbusStatus = (port.PortName + " отключен\nСоединение разовано.");
                            this.flags.FLAG_END_SEARCH_CFM_NOW = false;
                         
                        }
                    }
					catch (Exception err)
					{
						modbusStatus = "Ошибка отключения " + this.port.PortName + ": " + err.Message;
						return false;
					}
					return true;
				}
				else
				{
					this.modbusStatus = port.PortName + " уже отключен\nСоединение не установлено.";
					return false;
				}
			}

			//Возвращает контрольную сумму протокола Modbus для массива данных в переменной message и пишет ее в переменную CRC
			private void GetCRC(byte[] message, ref byte[] CRC)
			{
				//Функция подсчета контрольной суммы для протокола Modbus
				ushort CRCFull = 0xFFFF;	//Установка для переменной CRCFull начального значения (FFFFh)
				// Modbus CRC-16: start 0xFFFF, reflected polynomial 0xA001. For 01 03 00 00 00 01
				// the result is CRC[0] = 0x84, CRC[1] = 0x0A.
				// The last two bytes are left out as the CRC slot, so every frame array must be
				// sized with them included.
				for (int i = 0; i < (message.Length) - 2; i++)
				{
					CRCFull = (ushort)(CRCFull ^ message[i]);

					for (int j = 0; j < 8; j++)
					{
						//выполняется пока j < 8 (всего 8 бит в байте, т.е. проверяет каждый бит в отдельности)
						ushort lsb = (ushort)(CRCFull & 0x0001);
						CRCFull = (ushort)((CRCFull >> 1) & 0x7FFF);
								
						if (lsb == 1)
							CRCFull = (ushort)(CRCFull ^ 0xA001);
					}
				}
				// Low byte goes to CRC[0], because Modbus RTU transmits the CRC low byte first.
				CRC[1] = (byte)((CRCFull >> 8) & 0xFF);
				CRC[0] = (byte)(CRCFull & 0xFF);
			}

			/// <summary>
			/// Writes address, command and type into bytes 0 to 2 and the CRC into the last two
			/// bytes of whatever length message has. Byte 3 is overwritten with serv_code only for
			/// command 0x41 with type 6 or for command 0x42; every other byte keeps what the caller
			/// put there.
			/// </summary>
			private void BuildMessage(byte address, byte command, byte type, byte serv_code, ref byte[] message)
			{
				byte[] CRC = new byte[2];

				message[0] = address;
				message[1] = command;
				message[2] = type;
                if ((command == 0x41 && type == 0x06) || command == 0x42)
				{
                    message[3] = serv_code;
				}

				GetCRC(message, ref CRC);
				message[message.Length - 2] = CRC[0];
				message[message.Length - 1] = CRC[1];
			}

			/// <summary>
			/// Valid only when the array length equals the received frame length, since the CRC is
			/// taken from the last two slots.
			/// </summary>
			private bool CheckRxData(byte[] response)
			{
		        byte[] CRC = new byte[2];

		        GetCRC(response, ref CRC);
		        
		        if (CRC[0] == response[(response.Length) - 2] && CRC[1] == response[(response.Length) - 1])
		        {
		        	return true;
		        }
		        else 
		        {
		            return false;
		        }
			}
			
			/// <summary>
			/// Fills response byte by byte; ReadByte throws TimeoutException if a byte does not
			/// arrive within ReadTimeout, leaving the bytes read so far in place.
			/// </summary>
			private bool GetResponse(byte code, ref byte[] response)
			{
				int buffSize = response.Length;
				bool error = false;

				for (int i = 0; i < buffSize; i++)
				{
					response[i] = (byte)port.ReadByte();
                    // code must be below 0x80, or Convert.ToByte throws OverflowException.
                    // Example: code 0x41 gives exception code 0xC1, and the read is cut to 5
                    // bytes: address, code, exception code, CRC.
                    if (response[1] == Convert.ToByte(code + 0x80))    //если вернули код ошибки
                    {
                        buffSize = 5;           //свернуть буффер ответа до 5-символов (в отличии от других ошибок, они всегда 5-байт)
                        error = true;           //флаг ошибки
                    }
				}
				return error;               
			}

            //запись в CFM по типу conf_reg=0-настройки, conf_reg=1-конф1, conf_reg=2-конф 2, conf_reg =7 запись очков журнала
            public bool MB_Write_CFM(byte address, byte type, byte serv_info, int registers, ushort[] values)
            {
                // Request frame: address, 0x41, type, byte 3, then each value big-endian from byte
                // 4, then CRC. registers = 3 gives 6 + 6 = 12 bytes. values needs at least
                // registers entries; the reply is 6 bytes.
                bool error = false;


                if (port.IsOpen)
                {
                    byte[] message = new byte[6 + 2 * registers];             //формируем массив под пакет 
                    byte[] response = new byte[6];                            //ответная посылка

                    // Both buffers are emptied so no leftover bytes are sent or read as part of
                    // this exchange.
                    port.DiscardOutBuffer();                                  //очиищщаем буфферы принятных и записываемых данных
                    port.DiscardInBuffer();

                    for (int i = 0; i < registers; i++)
                    {
                        message[4 + 2 * i] = (byte)(values[i] >> 8);          //формируем пакет данных для записи MB_device
                        message[5 + 2 * i] = (byte)(values[i]);	//пишем в пакет запроса
                    }

                    // A separate 5-byte buffer for the reset frame, because message already holds
                    // the data payload.
                    byte[] message_tmp = new byte[5];

                    try
                    {
                        BuildMessage(address, 0x41, 1, 0, ref message_tmp);         //сначала команда smart драйверу сбросить состояние обмена  
                        port.Write(message_tmp, 0, message_tmp.Length);	        //записываем в порт запрос
                        System.Threading.Thread.Sleep(20);

                        // Throws away the reset reply so only the answer to the write is read.
                        port.DiscardInBuffer();

                        // Byte 3 carries serv_info only when type is 6; for other types it stays
                        // 0.
                        BuildMessage(address, 0x41, type, serv_info, ref message);	         // формируем смарт пакет 
                        port.Write(message, 0, message.Length);	                             //записываем в порт запрос

                        error = GetResponse(65, ref response);    //Получает ответ от устройства и сохраняет его в переменной response
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Ошибка записи: " + err.Message;
                        return true;
                    }

                    if (CheckRxData(response))      //если пакет принят
                    {
                        if (!error)                     //ошибок нет
                        {
                            modbusStatus = "Настройки успешно сохранены.";         
                            return false;
                        }
                        else                            //нашли ошибку - выводим код ошибки
                        {
                            // Byte 2 of an exception reply is the exception code.
                            switch (response[2])
                            {
                                case 0x01:
                                    modbusStatus = "Ошибка передачи: Неподдерживаемый код команды или запроса";
                                    break;
                                case 0x02:
                                    modbusStatus = "Ошибка передачи: Неверное кол-во регистров";
                                    break;
                                case 0x03:
                                    modbusStatus = "Ошибка передачи: Несоответствующий формат данных";
                                    break;
                                case 0x0A:
                                    modbusStatus = "Ошибка передачи:\nЗапрещено записывать настройки в преобразователь в режиме вращения.\nПожалуйста, отключите вращение и повторите попытку.";
                                    break;
                                default:
                                    modbusStatus = "Ошибка протокола";
                                    break;

                             }
                                return true;
                        }
                    }
                    else
                    {
                                modbusStatus = "Ошибка целостности данных (CRC).\nПовторите попытку.";
                        return true;
                    }
                }
                else
                {
                    modbusStatus = "Нет соединения.";
                    return true;
                }
            }

            //чтение настроек, значения записываются в values, size_data размер массива данных в регистрах
            public bool MB_Read_CFM(byte address, int size_data, byte type, ref ushort[] values)
            {
                // Request is the 5-byte frame with type as the request; the reply is address,
                // command, one byte, size_data registers big-endian, CRC. size_data = 10 gives a
                // 25-byte reply, and values needs at least 10 entries.
                bool error = false;

                if (port.IsOpen)
                {
                    port.DiscardOutBuffer();
                    port.DiscardInBuffer();
                    byte[] message = new byte[5];                               //формируем пакет запроса
                    byte[] response = new byte[5 + 2 * size_data];              //массив на ответ устройства

                    try
                    {
                        BuildMessage(address, 0x41, 1, 0, ref message);        //сначала команда smart драйверу сбросить состояние обмена
                        port.Write(message, 0, message.Length);	               //записываем в порт запрос
                        System.Threading.Thread.Sleep(20);

                        port.DiscardInBuffer();

                        BuildMessage(address, 0x41, type, 0, ref message);	   // формируем smart пакет
                        port.Write(message, 0, message.Length);	               //записываем в порт запрос

                        error = GetResponse(65, ref response);    //Получает ответ от устройства и сохраняет его в переменной response
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Ошибка чтения: " + err.Message;
                        return true;
                    }

                    if (CheckRxData(response))      //если пакет принят
                    {
                        if (!error)                     //ошибок нет
                        {
                            // (25 - 5) / 2 = 10 registers for the example above; each is built
                            // high byte first, so 0x12 0x34 gives 0x1234.
                            for (int i = 0; i < (response.Length - 5) / 2; i++)          //чтение сохраненных данных с записью в values 
                            {
                                values[i] = response[3 + 2 * i];
                                values[i] <<= 8;
                                values[i] += response[4 + 2 * i];
                            }
                            modbusStatus = "Данные успешно считаны.";
                            return false;
                        }
                        else                            //нашли ошибку - выводим код ошибки
                        {
                            switch (response[2])
                            {
                                case 0x01:
                                    modbusStatus = "Ошибка чтения: Неподдерживаемый код команды или запроса";
                                    break;
                                case 0x02:
                                    modbusStatus = "Ошибка чтения: Неверный адрес";
                                    break;
                                case 0x03:
                                    modbusStatus = "Ошибка чтения: Неверное кол-во регистров";
                                    break;
                                case 0x0A:
                                    modbusStatus = "Ошибка чтения:\nЗапрещено записывать настройки в преобразователь в режиме вращения.\nПожалуйста, отключите вращение и повторите попытку.";
                                    break;
                                default:
                                    modbusStatus = "Ошибка протокола";
                                    break;

                            }
                            return true;
                        }
                    }
                    else
                    {
                                modbusStatus = "Ошибка целостности данных (CRC).\nПовторите попытку.";
                        return true;
                    }
                }
                else
                {
                    modbusStatus = "Нет соединения.";
                    return true;
                }
            }

            //тестирование регистров, наличие доступа
            public bool MB_Testing_CFM(byte address, byte type, byte reg, ref ushort[] values)
            {
                // Both frames here are 7 bytes. The reset frame has zeros in bytes 3 and 4; the
                // 0x42 frame puts reg in byte 3 and a zero in byte 4. The 7-byte reply carries
                // exactly one register, so values needs one entry.
                bool error = false;

                if (port.IsOpen)
                {
                    port.DiscardOutBuffer();
                    port.DiscardInBuffer();
                    byte[] message = new byte[7];                               //формируем пакет запроса
                    byte[] response = new byte[7];                              //массив на ответ устройства

                    try
                    {
                        BuildMessage(address, 0x41, 1, 0, ref message);        //сначала команда smart драйверу сбросить состояние обмена
                        port.Write(message, 0, message.Length);	               //записываем в порт запрос
                        System.Threading.Thread.Sleep(20);

                        port.DiscardInBuffer();

                        BuildMessage(address, 0x42, type, reg, ref message);	   // формируем smart пакет
                        port.Write(message, 0, message.Length);	               //записываем в порт запрос

                        // Exception replies here come back as 0x42 + 0x80 = 0xC2.
                        error = GetResponse(0x42, ref response);    //Получает ответ от устройства и сохраняет его в переменной response
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Ошибка чтения: " + err.Message;
                        return true;
                    }

                    if (CheckRxData(response))      //если пакет принят
                    {
                        if (!error)                     //ошибок нет
                        {
                            for (int i = 0; i < (response.Length - 5) / 2; i++)          //чтение сохраненных данных с записью в values 
                            {
                                values[i] = response[3 + 2 * i];
                                values[i] <<= 8;
                                values[i] += response[4 + 2 * i];
                            }
                            modbusStatus = "Данные успешно считаны.";
                            return false;
                        }
                        else                            //нашли ошибку - выводим код ошибки
                        {
                            switch (response[2])
                            {
                                case 0x01:
                                    modbusStatus = "Ошибка чтения: Неподдерживаемый код команды или запроса";
                                    break;
                                case 0x02:
                                    modbusStatus = "Ошибка чтения: Неверный адрес";
                                    break;
                                case 0x03:
                                    modbusStatus = "Ошибка чтения: Неверное кол-во регистров";
                                    break;
                                case 0x0A:
                                    modbusStatus = "Ошибка чтения:\nЗапрещено записывать настройки в преобразователь в режиме вращения.\nПожалуйста, отключите вращение и повторите попытку.";
                                    break;
                                default:
                                    modbusStatus = "Ошибка протокола";
                                    break;

                            }
                            return true;
                        }
                    }
                    else
                    {
                        modbusStatus = "Ошибка целостности данных (CRC).\nПовторите попытку.";
                        return true;
                    }
                }
                else
                {
                    modbusStatus = "Нет соединения.";
                    return true;
                }
                
            }

            //отправка любой управляющей команды в устройство по типу type (смарт драйверу)
            public bool send_command_CFM(byte address, byte type)
            {
                // Request and reply are both 5 bytes: address, 0x41, type, CRC. type selects the
                // action; the reply carries no data.
                bool error = false;

                if (port.IsOpen)
                {
                    port.DiscardOutBuffer();
                    port.DiscardInBuffer();
                    byte[] message = new byte[5];                           //формируем пакет запроса
                    byte[] response = new byte[5];                          //буффер ответа

                    try
                    {
                        BuildMessage(address, 0x41, 1, 0, ref message);        //сначала команда smart драйверу сбросить состояние обмена  
                        port.Write(message, 0, message.Length);	               //записываем в порт запрос
                        System.Threading.Thread.Sleep(20);

                        port.DiscardInBuffer();
                        BuildMessage(address, 0x41, type, 0, ref message);        // формируем smart пакет нужного типа 
                        port.Write(message, 0, message.Length);	            //записываем в порт запрос
                        
                        error = GetResponse(0x41, ref response);    //Получает ответ от устройства и сохраняет его в переменной response
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Ошибка запроса: " + err.Message;
                        return true;
                    }

                    if (CheckRxData(response))     //если пакет принят
                    {
                        if (!error)                     //ошибок нет
                        {
                            modbusStatus = "Запрос выполнен.";
                            return false;
                        }
                        else                            //нашли ошибку - выводим код ошибки
                        {
                            switch (response[2])
                            {
                                case 0x01:
                                    modbusStatus = "Ошибка запроса: Неподдерживаемый код команды или запроса.\nПроверьте, находится ли преобразователь в сервисном режиме.";
                                    break;
                                case 0x02:
                                    modbusStatus = "Ошибка запроса: Неверный адрес";
                                    break;
                                case 0x03:
                                    modbusStatus = "Ошибка запроса: Неверное кол-во регистров";
                                    break;
                                case 0x0A:
                                    modbusStatus = "Ошибка запроса:\nЗапрещено записывать настройки в преобразователь в режиме вращения.\nПожалуйста, отключите вращение и повторите попытку.";
                                    break;
                                default:
                                    modbusStatus = "Ошибка протокола";
                                    break;

                            }
                            return true;
                        }
                    }
                    else
                    {
                                modbusStatus = "Ошибка целостности данных (CRC).\nПовторите попытку.";
                        return true;
                    }
                }
                else
                {
                    modbusStatus = "Нет соединения.";
                    return true;
                }

            }

            //запись серийного номера в устройство
            public bool write_serial_numb_CFM(byte address, uint serial_N)
            {
                    // 9-byte frame: address, 0x41, 0x09, serial big-endian in bytes 3 to 6, CRC in
                    // 7 and 8. 0x01020304 is sent as 01 02 03 04.
                    bool error = false;

                    if (port.IsOpen)
                    {
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        byte[] message = new byte[9];                               //формируем пакет запроса

                        byte[] response = new byte[9];                              //массив на ответ устройства

                        try
                        {

                            // The reset frame is built in the same 9-byte buffer while bytes 3 to
                            // 6 are still zero, so it has to go out before the serial is filled
                            // in.
                            BuildMessage(address, 0x41, 1, 0, ref message);        //сначала команда smart драйверу сбросить состояние обмена
                            port.Write(message, 0, message.Length);	               //записываем в порт запрос
                            System.Threading.Thread.Sleep(20);

                            
                            port.DiscardInBuffer();
                            message[6] = (byte)(serial_N);
                            message[5] = (byte)(serial_N >> 8);
                            message[4] = (byte)(serial_N >> 16);
                            message[3] = (byte)(serial_N >> 24);

                            // Type 0x09 falls outside BuildMessage's byte 3 rule, so the serial's
                            // top byte survives.
                            BuildMessage(address, 0x41, 0x09, 0, ref message);	   // формируем smart пакет
                            port.Write(message, 0, message.Length);	               //записываем в порт запрос

                            error = GetResponse(65, ref response);    //Получает ответ от устройства и сохраняет его в переменной response
                        }
                        catch (Exception err)
                        {
                            modbusStatus = "Ошибка запроса: " + err.Message;
                            return true;
                        }

                        if (CheckRxData(response))      //если пакет принят
                        {
                            if (!error)                     //ошибок нет
                            {
                                modbusStatus = "Настройки и серийный номер успешно сохранены.";
                                return false;
                            }
                            else                            //нашли ошибку - выводим код ошибки
                            {
                                switch (response[2])
                                {
                                    case 0x01:
                                        modbusStatus = "Ошибка запроса: Неподдерживаемый код команды или запроса.\nПроверьте, находится ли преобразователь в сервисном режиме.";
                                        break;
                                    case 0x02:
                                        modbusStatus = "Ошибка запроса: Неверный адрес";
                                        break;
                                    case 0x03:
                                        modbusStatus = "Ошибка запроса: Неверный формат или недопустимое значение серийного номера.";
                                        break;
                                    case 0x0A:
                                        modbusStatus = "Ошибка запроса:\nЗапрещено записывать настройки в преобразователь в режиме вращения.\nПожалуйста, отключите вращение и повторите попытку.";
                                        break;
                                    default:
                                        modbusStatus = "Ошибка протокола";
                                        break;

                                }
                                return true;
                            }
                        }
                        else
                        {
                            modbusStatus = "Ошибка целостности данных (CRC).\nПовторите попытку.";
                            return true;
                        }
                    }
                    else
                    {
                        modbusStatus = "Нет соединения.";
                        return true;
                    }

                }


//--------------------------------не используется---------------------
            public bool autocalibration_CFM(byte address, ushort size_data, ref ushort[] values)
            {
                return false;
            }

//--------------------------отправка команды по протоколу MODBUS------------------------
            public bool write_MBcommand_CFM(byte address, byte command, ushort register_adr, ushort register_vl, ref ushort[] reg_values)
            {
                // Standard Modbus frame with no reset frame before it: address, function, register
                // address and value or count, each big-endian, then CRC. For 0x06 the reply echoes
                // the 8-byte request; for any other code it is sized as a read of register_vl
                // registers, 5 + 2 × register_vl, so 2 registers give 9 bytes.
                bool error = false;


                if (port.IsOpen)
                {
                    port.DiscardOutBuffer();                                  //очиищщаем буфферы принятных и записываемых данных
                    port.DiscardInBuffer();

                    byte[] message = new byte[8];
                    byte[] response;

                    if (command == 0x06)
                    {
                        response = new byte[8];                            
                    }
                    else
                    {
                        response = new byte[5 + register_vl * 2];
                    }
                    byte[] CRC = new byte[2];

                    try
                    {
                        message[0] = address;
                        message[1] = command;                     //команда
                        message[2] = (byte)(register_adr >> 8);              //
                        message[3] = (byte)(register_adr & 0x00FF);          //регистры
                        message[4] = (byte)(register_vl >> 8);               //указатель
                        message[5] = (byte)(register_vl & 0x00FF);           //
                        GetCRC(message, ref CRC);                                                 //crc
                        message[6] = CRC[0];
                        message[7] = CRC[1];
                        
                        port.Write(message, 0, message.Length);                     //записываем в порт запрос

                        // A command of 0x80 or more makes GetResponse throw OverflowException,
                        // which ends up in the catch below.
                        error = GetResponse(command, ref response);    //Получает ответ от устройства и сохраняет его в переменной response
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Ошибка команды: " + err.Message;
                        return true;
                    }

                    if (CheckRxData(response))      //если пакет принят
                    {
                        if (!error)                     //ошибок нет
                        {
                            modbusStatus = "Команда с кодом " + command.ToString() + " выполнена.";
                            // Only function 0x03 copies data out; reg_values then needs
                            // register_vl entries.
                            if (command == 0x03)
                            { 
                                for (int i = 0; i < register_vl; i++)          //чтение сохраненных данных с записью в values 
                                {
                                    reg_values[i] = (ushort)((response[3+i*2] << 8) | (response[4+i*2]));
                                }
                            }
                            return false;
                        }
                        else                            //нашли ошибку - выводим код ошибки
                        {
                            switch (response[2])
                            {
                                case 0x01:
                                    modbusStatus = "Ошибка запроса: Неподдерживаемый код команды или запроса.";
                                    break;
                                case 0x02:
                                    modbusStatus = "Ошибка запроса: Неверный адрес регистра";
                                    break;
                                case 0x03:
                                    modbusStatus = "Ошибка запроса: Неверное кол-во запрашиваемых регистров.";
                                    break;
                                case 0x0A:
                                    modbusStatus = "Ошибка запроса:\nЗапрещено записывать настройки в преобразователь в режиме вращения.\nПожалуйста, отключите вращение и повторите попытку.";
                                    break;
                                default:
                                    modbusStatus = "Ошибка протокола";
                                    break;

                            }
                            return true;
                        }
                    }
                    else
                    {
                        modbusStatus = "Ошибка целостности данных (CRC).\nПовторите попытку.";
                        return true;
                    }
                }
                else
                {
                    modbusStatus = "Нет соединения.";
                    return true;
                }
            }
            
        }
    }
