/*
 * Checks registration at startup, opens the main window, and defines the configuration records the
 * tool reads from and writes to raw byte buffers. Main shows the registration dialog until the
 * register reports valid or the user cancels, saves to the ini file only after an accepted valid
 * entry, and starts MainForm only with a valid register. Each record class reads itself with
 * FromStream and writes itself with ToStream at a given offset, returning the byte count so a
 * caller can chain records by adding it to its offset. In the port, modem and server records, mask
 * bits choose fields in a fixed order; multi-byte numbers are little-endian, and most ToStream
 * methods treat a null buffer as a request for the size alone.
 */
using System;
using System.Windows.Forms;

namespace SSDUUtil
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Style and rendering defaults must be set before any form is created;
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            DASRegister register=new DASRegister();
            // The loop repeats until the register is valid; a dialog closed with any result other
            // than OK or Cancel simply shows the dialog again.
            while(!register.isValid())
            {
                // A fresh dialog is built each pass around the same register object, so the check
                // on the next pass sees the register as the dialog left it.
                DlgReg dlg=new DlgReg(register);
                DialogResult dr=dlg.ShowDialog();
                if(dr==DialogResult.OK)
                {
                    if(register.isValid())
                    {
                        // Saved only when the user accepted and the data checks out; an OK with
                        // invalid data saves nothing and loops back to the dialog.
                        register.SaveToIni();
                    }
                }
                else if(dr==DialogResult.Cancel)
                {
                    // Cancel leaves the loop with the register possibly still invalid, which is
                    // why validity is tested again below.
                    break;
                }
            }

            if(register.isValid())
            {
                // Run blocks until the main form closes; with an invalid register the program ends
                // without opening any window.
                Application.Run(new MainForm(register));
            }
            
        }
    }
    /// <summary>
    /// класс описывает конфигурацию конкретного интерфейса обмена данными
    /// </summary>
    public class MSSDUPort
    {
        /// <summary>
        /// статус интерфейса
        /// </summary>
        public byte status;
        /// <summary>
        /// тип интерфейса
        /// </summary>
        public byte type_interface;
        /// <summary>
        /// протокол передачи данных
        /// </summary>
        public byte protocol;
        /// <summary>
        /// режим работы интерфейса
        /// </summary>
        public byte com_mode;
        /// <summary>
        /// скорость обмена
        /// </summary>
        public UInt64 baudrate;
        /// <summary>
        /// контроль четности
        /// </summary>
        public byte parity;
        /// <summary>
        /// количество стоп-бит
        /// </summary>
        public byte num_stop;
        /// <summary>
        /// Two-byte interval; ToString(7) drops its top bit when displaying it.
        /// </summary>
        public UInt16 time_interval;
        /// <summary>
        /// Конструктор со значениями по умолчанию
        /// </summary>
        public MSSDUPort()
        {
            // With these defaults ToString shows status Отключен, interface RS232, protocol GSS
            // Len+Num, mode Стандартный, parity Отсутствует, 9600 baud and 1 stop bit.
            status = 0;
            type_interface = 0;
            protocol = 1;
            com_mode = 0;
            baudrate = 9600;
            parity = 0;
            num_stop = 1;
            time_interval = 0;
        }
        /// <summary>
        /// Конструктор со внешними значениями
        /// </summary>
        /// <param name="mask">маска полей структуры</param>
        /// <param name="stream">входной поток</param>
        /// <param name="offset">смещение в потоке</param>
        public MSSDUPort(byte mask, byte[] stream, int offset)
        {
            // Defaults are set first so that fields whose mask bit is clear keep the same values
            // as with the parameterless constructor; FromStream then overwrites only the selected
            // ones.
            status = 0;
            type_interface = 0;
            protocol = 1;
            com_mode = 0;
            baudrate = 9600;
            parity = 0;
            num_stop = 1;
            time_interval = 0;
            FromStream(mask, stream, offset);
        }
        /// <summary>
        /// функция заполняет структуру из потока
        /// </summary>
        /// <param name="mask">маска полей структуры</param>
        /// <param name="stream">входной поток</param>
        /// <param name="offset">смещение в потоке</param>
        /// <returns>количество байт прочитанных из потока</returns>
        public int FromStream(byte mask, byte[] stream, int offset)
        {
            // d walks the buffer from offset, reading fields in fixed bit order 0x01 to 0x80, and
            // a cleared bit takes no bytes, so the layout depends on the mask. Full mask 0xFF
            // takes 12 bytes: six single bytes, four for the baud rate and two for the interval.
            // The buffer must be non-null and hold that many bytes after offset.
            int d = offset;
            if ((mask & 0x01) != 0)
            {
                status = stream[d++];
            }
            if ((mask & 0x02) != 0)
            {
                type_interface = stream[d++];
            }
            if ((mask & 0x04) != 0)
            {
                protocol = stream[d++];
            }
            if ((mask & 0x08) != 0)
            {
                com_mode = stream[d++];
            }
            if ((mask & 0x10) != 0)
            {
                // Little-endian 32-bit value, low byte first: bytes 0x80 0x25 0x00 0x00 give 128 +
                // 37*256 = 9600.
                baudrate = (UInt64)(stream[(d + 0)] + (256 * stream[(d + 1)]) + (65536 * stream[(d + 2)]) + (16777216 * stream[(d + 3)]));
                d += 4;
            }
            if ((mask & 0x20) != 0)
            {
                parity = stream[d++];
            }
            if ((mask & 0x40) != 0)
            {
                num_stop = stream[d++];
            }
            if ((mask & 0x80) != 0)
            {
                // Little-endian 16-bit value: bytes 0x64 0x80 give 100 + 128*256 = 32868.
                time_interval = (UInt16)(stream[(d + 0)] + (256 * stream[(d + 1)]));
                d += 2;
            }
            // Bytes consumed, for the caller to add to its own offset before reading the next
            // record.
            return d - offset;
        }
        /// <summary>
        /// функция записывает структуру в поток
        /// </summary>
        /// <param name="mask">маска полей структуры</param>
        /// <param name="stream">выходной поток</param>
        /// <param name="offset">смещение в потоке</param>
        /// <returns>количество байт записанных в поток</returns>
        public int ToStream(byte mask, byte[] stream, int offset)
        {
            // Mirrors FromStream with the same bit order and widths, so a buffer written with a
            // mask reads back with the same mask. With a null buffer nothing is written but d
            // still advances, so ToStream(mask, null, 0) returns the size to allocate, for example
            // 8 for mask 0x1F.
            int d = offset;
            if ((mask & 0x01) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = status;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x02) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = type_interface;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x04) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = protocol;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x08) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = com_mode;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x10) != 0)
            {
                if (stream != null)
                {
                    // Only the low 32 bits of baudrate go out, low byte first; higher bits of the
                    // 64-bit field are not written.
                    stream[d++] = (byte)(baudrate & 0xFF);
                    stream[d++] = (byte)((baudrate >> 8) & 0xFF);
                    stream[d++] = (byte)((baudrate >> 16) & 0xFF);
                    stream[d++] = (byte)((baudrate >> 24) & 0xFF);
                }
                else
                {
                    d += 4;
                }
            }
            if ((mask & 0x20) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = parity;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x40) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = num_stop;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x80) != 0)
            {
                if (stream != null)
                {
                    // Low byte first, matching the two-byte read in FromStream.
                    stream[d++] = (byte)(time_interval & 0xFF);
                    stream[d++] = (byte)((time_interval >> 8) & 0xFF);
                }
                else
                {
                    d += 2;
                }
            }
            // Bytes written, or the bytes that would be written when the buffer is null.
            return d - offset;
        }
        /// <summary>
        /// Display labels for field index num: 0 status, 1 interface type, 2 protocol, 3 mode, 4
        /// baud rates, 5 parity, 6 stop bits. ToString uses a stored field value as a position in
        /// these arrays, so entry order must not change. Any other num returns null.
        /// </summary>
        static public string[] ToStrings(int num)
        {
            switch(num)
            {
                case 0 : return new string[] {"Отключен", "Внешний", "Локальный"};
                case 1 : return new string[] {"RS232", "RS485", "RS232 c эхом"};
                case 2 : return new string[] {"GSS стандарт", "GSS Len+Num", "GSS SN", "GSS SN+Len+Num"};
                case 3 : return new string[] {"Стандартный", "Прозрачный"};
                case 4 : return new string[] {"1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200"};
                case 5 : return new string[] {"Отсутствует", "Нечетность", "Четность"};
                case 6 : return new string[] {"1", "2"};
            }
            
            return null;
        }
       /// <summary>
       /// Text for field index num, with indexes 0–7 following the mask bit order. For label fields
       /// the raw byte is an array index, so a value past the table, such as status 3, throws
       /// IndexOutOfRangeException instead of returning text.
       /// </summary>
       public string ToString(int num)
       {
           switch(num)
           {
               case 0 : return ToStrings(num)[status];
               case 1 : return ToStrings(num)[type_interface];
               case 2 : return ToStrings(num)[protocol];
               case 3 : return ToStrings(num)[com_mode];
               // скорость обмена
               case 4 : return baudrate.ToString();
               case 5 : return ToStrings(num)[parity];
               // Stop bits and baud rate print the stored number rather than a label, so a value
               // outside the tables still displays.
               case 6 : return num_stop.ToString();
               // время интервала при длинной передачи
               case 7 : return (time_interval & 0x7FFF).ToString();
            }
           
            // Indexes outside 0–7 give an empty string. Case 7 masks with 0x7FFF, so a stored
            // 0x8064 shows as 100.
            return "";
       }
    }
    /// <summary>
    /// класс хранит конфигурационные параметры модема
    /// </summary>
    public class MConfModM10
    {
        /*!
           \brief APN с паролем и логином к интернету сотового оператора
           format: "APN","login","password"
           size: 1+100 bytes
           type: ASCIIZ("RFC1035")
        */
        public string ApnLoginPassword;
        /// <summary>
        /// The IDX_ values are the mask bits that FromStream and ToStream test for each field.
        /// </summary>
        public static ushort IDX_APN = 1;
        /*!
           \brief IP адрес и порт SMTP сервера
           format: "smtp",port
           size: 1+50 bytes
           type: ASCII("RFC1035")
        */
        public string SMTP_Server;
        /// <summary>
        /// Each IDX_ value is a distinct power of two from 1 to 8192, so all fourteen fields
        /// together form mask 0x3FFF; the bit order is also the slot order in the buffer.
        /// </summary>
        public static ushort IDX_SMTP_SRV = 2;
        /*!
           \brief логин для почты (имя ящика)
           size: 1+50 bytes
           type: ASCIIZ
        */
        public string Login;
        public static ushort IDX_SMTP_LOG = 4;
        /*!
           \brief пароль для почты
           size: 1+30 bytes
           type: ASCIIZ
        */
        public string Password;
        public static ushort IDX_SMTP_PAS = 8;
        /*!
           \brief email отправителя
           size: 1+60 bytes
           type: ASCIIZ("RFC822")
        */
        public string Sender;
        public static ushort IDX_SMTP_SENDER = 16;
        /*!
           \brief email получателя 1
           size: 1+60 bytes
           type: ASCIIZ("RFC822")
        */
        public string Recepient1;
        public static ushort IDX_SMTP_REC1 = 32;
        /*!
           \brief email получателя 2
           size: 1+60 bytes
           type: ASCIIZ("RFC822")
        */
        public string Recepient2;
        public static ushort IDX_SMTP_REC2 = 64;
        /*!
           \brief email получателя 3
           size: 1+60 bytes
           type: ASCIIZ("RFC822")
        */
        public string Recepient3;
        public static ushort IDX_SMTP_REC3 = 128;
        /*!
           \brief IP адрес и порт NTP сервера
           format: "time.pool.aol.com",123
           size: 1+50 bytes
           type: ASCII("RFC1035")
        */
        public string NTP_Server;
        public static ushort IDX_NTP_SRV = 256;
        /*!
           \brief TCP порт для GSS протокола
           format: ##### UINT16
           size: 2 bytes
        */
        public UInt16 TCP_Port;
        /// <summary>
        /// The port slot is a bare two-byte little-endian number with no length prefix.
        /// </summary>
        public static ushort IDX_TCP_PORT = 512;
        /*!
           \brief FTP сервер
           format: "сервер",21
           size: 1+50 bytes
           type: ASIZ("RFC1035")
        */
        public string FTP_Server;
        public static ushort IDX_FTP_SRV = 1024;
        /*!
           \brief FTP пользователь
           format: login
           size: 1+50 bytes
           type: ASIZ
        */
        public string FTP_User;
        public static ushort IDX_FTP_USR = 2048;
        /*!
           \brief FTP пароль
           format: pass
           size: 31 byte
           type: ASIZ
        */
        public string FTP_Pass;
        public static ushort IDX_FTP_PAS = 4096;
        /*!
           \brief FTP директория
           format: user/dir1/dir2/
           size: 1+50 bytes
           type: ASIZ
        */
        public string FTP_Dir;
        public static ushort IDX_FTP_DIR = 8192;
        /*!
           \brief тип шифрования для SMTP
        */
        public int SecTypeSMTP;
        /// <summary>
        /// конструктор по умолчанию
        /// </summary>
        public MConfModM10()
        {
            // Strings start empty rather than null because ToStream and the Get helpers read
            // Length and call Split on them unchecked; TCP_Port defaults to 10001 and SecTypeSMTP
            // stays 0.
            ApnLoginPassword= "";
            SMTP_Server= "";
            Login= "";
            Password= "";
            Sender= "";
            Recepient1= "";
            Recepient2= "";
            Recepient3= "";
            NTP_Server= "";
            TCP_Port= 10001;
            FTP_Server = "";
            FTP_User = "";
            FTP_Pass = "";
            FTP_Dir = "";
        }
        /// <summary>
        /// функция заполняет структуру из потока
        /// </summary>
        /// <param name="mask">маска полей структуры</param>
        /// <param name="stream">входной поток</param>
        /// <param name="offset">смещение в потоке</param>
        /// <returns>количество байт прочитанных из потока</returns>
        public int FromStream(ushort mask, byte[] stream, int offset)
        {
            // Each selected field occupies a fixed slot, a length byte followed by room for the
            // text, and d advances by the whole slot whatever length is stored. With all bits set
            // the slots add up to 715 bytes. With a null buffer no field changes and only that
            // size is returned.
            int d = offset;
            if ((mask & IDX_APN) == IDX_APN)
            {
                if (stream != null)
                {
                    // Only the first stream[d] bytes after the length byte are decoded; the rest
                    // of the slot is ignored.
                    ApnLoginPassword = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 100;
            }
            if ((mask & IDX_SMTP_SRV) == IDX_SMTP_SRV)
            {
                if (stream != null)
                {
                    // The SMTP length byte is shared: the low 6 bits give the text length and the
                    // top 2 bits the SMTP encryption type, so a byte 0x94 yields 20 characters and
                    // type 2.
                    SMTP_Server = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]&0x3F);
                    SecTypeSMTP = (stream[d] & 0xC0) >> 6;
                }
                d += 1 + 50;
            }
            if ((mask & IDX_SMTP_LOG) == IDX_SMTP_LOG)
            {
                if (stream != null)
                {
                    Login = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 50;
            }
            if ((mask & IDX_SMTP_PAS) == IDX_SMTP_PAS)
            {
                if (stream != null)
                {
                    Password = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 30;
            }
            if ((mask & IDX_SMTP_SENDER) == IDX_SMTP_SENDER)
            {
                if (stream != null)
                {
                    Sender = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 60;
            }
            if ((mask & IDX_SMTP_REC1) == IDX_SMTP_REC1)
            {
                if (stream != null)
                {
                    Recepient1 = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 60;
            }
            if ((mask & IDX_SMTP_REC2) == IDX_SMTP_REC2)
            {
                if (stream != null)
                {
                    Recepient2 = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 60;
            }
            if ((mask & IDX_SMTP_REC3) == IDX_SMTP_REC3)
            {
                if (stream != null)
                {
                    Recepient3 = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 60;
            }
            if ((mask & IDX_NTP_SRV) == IDX_NTP_SRV)
            {
                if (stream != null)
                {
                    NTP_Server = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 50;
            }
            if ((mask & IDX_TCP_PORT) == IDX_TCP_PORT)
            {
                if (stream != null)
                {
                    // Little-endian: bytes 0x11 0x27 give 17 + 39*256 = 10001, the default port.
                    TCP_Port = (ushort)(stream[d] + 256 * stream[d + 1]);
                }
                d += 2;
            }
            if ((mask & IDX_FTP_SRV) == IDX_FTP_SRV)
            {
                if (stream != null)
                {
                    FTP_Server = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 50;
            }
            if ((mask & IDX_FTP_USR) == IDX_FTP_USR)
            {
                if (stream != null)
                {
                    FTP_User = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 50;
            }
            if ((mask & IDX_FTP_PAS) == IDX_FTP_PAS)
            {
                if (stream != null)
                {
                    FTP_Pass = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 30;
            }
            if ((mask & IDX_FTP_DIR) == IDX_FTP_DIR)
            {
                if (stream != null)
                {
                    FTP_Dir = System.Text.Encoding.ASCII.GetString(stream, d + 1, stream[d]);
                }
                d += 1 + 50;
            }
            // Bytes consumed: the sum of the slot sizes for the bits set, not the lengths of the
            // texts read.
            return d - offset;
        }
        /// <summary>
        /// функция записывает структуру в поток
        /// </summary>
        /// <param name="mask">маска полей структуры</param>
        /// <param name="stream">выходной поток</param>
        /// <param name="offset">смещение в потоке</param>
        /// <returns>количество байт записанных в поток</returns>
        public int ToStream(ushort mask, byte[] stream, int offset)
        {
            // The slot sizes must match FromStream exactly, or every field after the mismatch is
            // shifted. The length byte is the string length, cut to the slot size.
            int d = offset;
            if ((mask & IDX_APN) == IDX_APN)
            {
                if (stream != null)
                {
                    // ASCII encoding turns characters outside 0–127 into '?', one byte each, so
                    // the byte count equals the character count taken. Slot bytes past the written
                    // text keep whatever the buffer already held.
                    stream[d] = (byte)Math.Min(ApnLoginPassword.Length, 100);
                    System.Text.Encoding.ASCII.GetBytes(ApnLoginPassword, 0, stream[d], stream, d + 1);
                }
                d += 1 + 100;
            }
            if ((mask & IDX_SMTP_SRV) == IDX_SMTP_SRV)
            {
                if (stream != null)
                {
                    // The length is capped at 50, which fits the 6-bit field, and SecTypeSMTP is
                    // shifted into bits 6–7; the encoder call takes the length back out with &
                    // 0x3F. Length 20 with type 2 stores 0x94.
                    stream[d] = (byte)(Math.Min(SMTP_Server.Length, 50) | (SecTypeSMTP << 6));
                    System.Text.Encoding.ASCII.GetBytes(SMTP_Server, 0, stream[d]&0x3F, stream, d + 1);
                }
                d += 1 + 50;
            }
            if ((mask & IDX_SMTP_LOG) == IDX_SMTP_LOG)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(Login.Length, 50);
                    System.Text.Encoding.ASCII.GetBytes(Login, 0, stream[d], stream, d + 1);
                }
                d += 1 + 50;
            }
            if ((mask & IDX_SMTP_PAS) == IDX_SMTP_PAS)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(Password.Length, 30);
                    System.Text.Encoding.ASCII.GetBytes(Password, 0, stream[d], stream, d + 1);
                }
                d += 1 + 30;
            }
            if ((mask & IDX_SMTP_SENDER) == IDX_SMTP_SENDER)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(Sender.Length, 60);
                    System.Text.Encoding.ASCII.GetBytes(Sender, 0, stream[d], stream, d + 1);
                }
                d += 1 + 60;
            }
            if ((mask & IDX_SMTP_REC1) == IDX_SMTP_REC1)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(Recepient1.Length, 60);
                    System.Text.Encoding.ASCII.GetBytes(Recepient1, 0, stream[d], stream, d + 1);
                }
                d += 1 + 60;
            }
            if ((mask & IDX_SMTP_REC2) == IDX_SMTP_REC2)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(Recepient2.Length, 60);
                    System.Text.Encoding.ASCII.GetBytes(Recepient2, 0, stream[d], stream, d + 1);
                }
                d += 1 + 60;
            }
            if ((mask & IDX_SMTP_REC3) == IDX_SMTP_REC3)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(Recepient3.Length, 60);
                    System.Text.Encoding.ASCII.GetBytes(Recepient3, 0, stream[d], stream, d + 1);
                }
                d += 1 + 60;
            }
            if ((mask & IDX_NTP_SRV) == IDX_NTP_SRV)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(NTP_Server.Length, 50);
                    System.Text.Encoding.ASCII.GetBytes(NTP_Server, 0, stream[d], stream, d + 1);
                }
                d += 1 + 50;
            }
            if ((mask & IDX_TCP_PORT) == IDX_TCP_PORT)
            {
                if (stream != null)
                {
                    // Port written low byte first into a bare two-byte slot.
                    stream[d] = (byte)(TCP_Port & 0xFF);
                    stream[d + 1] = (byte)((TCP_Port >> 8) & 0xFF);
                }
                d += 2;
            }
            if ((mask & IDX_FTP_SRV) == IDX_FTP_SRV)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(FTP_Server.Length, 50);
                    System.Text.Encoding.ASCII.GetBytes(FTP_Server, 0, stream[d], stream, d + 1);
                }
                d += 1 + 50;
            }
            if ((mask & IDX_FTP_USR) == IDX_FTP_USR)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(FTP_User.Length, 50);
                    System.Text.Encoding.ASCII.GetBytes(FTP_User, 0, stream[d], stream, d + 1);
                }
                d += 1 + 50;
            }
            if ((mask & IDX_FTP_PAS) == IDX_FTP_PAS)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(FTP_Pass.Length, 30);
                    System.Text.Encoding.ASCII.GetBytes(FTP_Pass, 0, stream[d], stream, d + 1);
                }
                d += 1 + 30;
            }
            if ((mask & IDX_FTP_DIR) == IDX_FTP_DIR)
            {
                if (stream != null)
                {
                    stream[d] = (byte)Math.Min(FTP_Dir.Length, 50);
                    System.Text.Encoding.ASCII.GetBytes(FTP_Dir, 0, stream[d], stream, d + 1);
                }
                d += 1 + 50;
            }
            // Same total as FromStream for the same mask, for example 715 for 0x3FFF; with a null
            // buffer nothing is written.
            return d - offset;
        }
        /// <summary>
        /// Splits ApnLoginPassword, stored as "APN","login","password", at commas and returns the
        /// first part with surrounding double quotes removed. Anything other than exactly three
        /// parts, such as a comma inside a value or an empty string, gives "".
        /// </summary>
        public string GetAPN()
        {
            string [] strds = ApnLoginPassword.Split(new char[]{','});
            if (strds != null && strds.Length == 3)
            {
                return strds[0].Trim(new char[] { '"' });
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Second part of the same three-part split, quotes trimmed; "" when there aren't exactly
        /// three parts.
        /// </summary>
        public string GetLogAPN()
        {
            string[] strds = ApnLoginPassword.Split(new char[] { ',' });
            if (strds != null && strds.Length == 3)
            {
                return strds[1].Trim(new char[] { '"' });
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Third part, the password, quotes trimmed, under the same three-part rule.
        /// </summary>
        public string GetPassAPN()
        {
            string[] strds = ApnLoginPassword.Split(new char[] { ',' });
            if (strds != null && strds.Length == 3)
            {
                return strds[2].Trim(new char[] { '"' });
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Host part of a "host",port value; exactly two comma-separated parts are required, so
        /// "mail.host",25 gives mail.host, and a value without a port gives "".
        /// </summary>
        public string GetServSMTP()
        {
            string[] strds = SMTP_Server.Split(new char[] { ',' });
            if (strds != null && strds.Length == 2)
            {
                return strds[0].Trim(new char[] { '"' });
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Port part of the same two-part split, parsed with Int32.Parse, which accepts surrounding
        /// spaces but throws FormatException on non-numeric text such as a quoted port; 0 when
        /// there aren't two parts.
        /// </summary>
        public int GetPortSMTP()
        {
            string[] strds = SMTP_Server.Split(new char[] { ',' });
            if (strds != null && strds.Length == 2)
            {
                return System.Int32.Parse(strds[1]);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// NTP host under the same two-part rule as the SMTP helpers.
        /// </summary>
        public string GetServNTP()
        {
            string[] strds = NTP_Server.Split(new char[] { ',' });
            if (strds != null && strds.Length == 2)
            {
                return strds[0].Trim(new char[] { '"' });
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// NTP port, with the same parsing and exceptions as GetPortSMTP.
        /// </summary>
        public int GetPortNTP()
        {
            string[] strds = NTP_Server.Split(new char[] { ',' });
            if (strds != null && strds.Length == 2)
            {
                return System.Int32.Parse(strds[1]);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// FTP host from FTP_Server, two parts required.
        /// </summary>
        public string GetServFTP()
        {
            string[] strds = FTP_Server.Split(new char[] { ',' });
            if (strds != null && strds.Length == 2)
            {
                return strds[0].Trim(new char[] { '"' });
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// FTP port; Int32.Parse throws on non-numeric text, and a missing port gives 0.
        /// </summary>
        public int GetPortFTP()
        {
            string[] strds = FTP_Server.Split(new char[] { ',' });
            if (strds != null && strds.Length == 2)
            {
                return System.Int32.Parse(strds[1]);
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Task entry: a cron time value followed by four parameter bytes, read and written in that
    /// order.
    /// </summary>
    public class MTaskCfg
    {
        public MDateTime cron;
        public byte[] param;
        public MTaskCfg()
        {
            cron = new MDateTime();
            // The stream loops use four entries, so param must keep at least four bytes.
            param = new byte[4];
        }
        public int FromStream(byte[] stream,int offset)
        {
            // The cron part goes first and reports its own size, which moves d; the four parameter
            // bytes follow, so the total is cron size + 4. A null buffer leaves param unchanged
            // but still advances d.
            int d = offset;
            d+=cron.FromStream(stream, d);
            for(int i=0;i<4;i++)
            {
                if (stream != null)
                {
                    param[i] = stream[d++];
                }
                else
                {
                    d++;
                }
            }
            return d - offset;
        }
        public int ToStream(byte[] stream, int offset)
        {
            int d = offset;
            // Same order and widths as FromStream, so a written entry reads back unchanged.
            d += cron.ToStream(stream, d);
            for (int i = 0; i < 4; i++)
            {
                if (stream != null)
                {
                    stream[d++] = param[i];
                }
                else
                {
                    d++;
                }
            }
            return d - offset;
        }
    }
    /// <summary>
    /// Four single bytes read in the order rej, node, progress, dummy; there is no writer and no
    /// size return, and the record always spans 4 bytes.
    /// </summary>
    public class MCurRej
    {
        public byte rej;
        public byte node;
        public byte progress;
        public byte dummy;
        public MCurRej()
        {
        }
        /// <summary>
        /// Reads at once; the buffer must be non-null and hold four bytes from offset.
        /// </summary>
        public MCurRej(byte[] stream,int offset)
        {
            FromStream(stream, offset);
        }
        public void FromStream(byte[] stream,int offset)
        {
            // offset is a by-value parameter, so incrementing it here does not move the caller's
            // position.
            rej = stream[offset++];
            node = stream[offset++];
            progress = stream[offset++];
            dummy = stream[offset++];
        }
    }
    /// <summary>
    /// Read-only event record: a time value, a two-byte reason and one extra byte, then one more
    /// byte that is skipped.
    /// </summary>
    public class MEvent
    {
        public MDateTime Time;
        public UInt16 Reason;
        public byte addit;
        public MEvent()
        {
            Time = new MDateTime();
        }
        public int FromStream(byte[] stream, int offset)
        {
            // After the time part come Reason, low byte first, then addit, then one byte stepped
            // over unread, so the record spans time size + 4. With a null buffer Reason and addit
            // keep their previous values.
            int d = offset;
            d += Time.FromStream(stream, d);
            if (stream != null)
            {
                Reason = (UInt16)(stream[d] + 256 * stream[d + 1]);
            }
            d += 2;
            if (stream != null)
            {
                addit = stream[d++];
            }
            else
            {
                d++;
            }
            // Skips the trailing byte so the returned count covers it too; without this the next
            // record would be read one byte early.
            d++;
            return d - offset;
        }
    }
    /// <summary>
    /// класс описывает конфигурацию сервера SSDU
    /// </summary>
    public class MConfigSSDU
    {
        /// <summary>
        /// количество тарифных зон
        /// </summary>
        public byte num_tarif;
        /// <summary>
        /// номера месяцев для переключения тарификации
        /// </summary>
        public byte num_month;
        /// <summary>
        /// типа синхронизации
        /// </summary>
        public byte sync_time_type;
        /// <summary>
        /// адрес эталонного счетчика
        /// </summary>
        public byte ref_node;
        /// <summary>
        /// количество дней для передачи архива по модему
        /// </summary>
        public byte num_days;
        /// <summary>
        /// тип модема
        /// </summary>
        public byte type_mod;
        /// <summary>
        /// минимальный интервал
        /// </summary>
        public byte NTP_min_asinc;
        /// <summary>
        /// максимальный
        /// </summary>
        public UInt16 NTP_max_asinc;

        /// <summary>
        /// конструктор по умолчанию
        /// </summary>
        public MConfigSSDU()
        {
        }
        /// <summary>
        /// Конструктор со внешними значениями
        /// </summary>
        public MConfigSSDU(byte mask, byte[] stream, int offset)
        {
            // Fields whose mask bit is clear keep the C# default of zero, since the class sets no
            // initial values.
            FromStream(mask, stream, offset);
        }
        /// <summary>
        /// функция заполняет структуру из потока
        /// </summary>
        public int FromStream(byte mask, byte[] stream,int offset)
        {
            // Same scheme as the port record: bits 0x01–0x40 take one byte each and 0x80 is the
            // two-byte NTP_max_asinc, so mask 0xFF takes 9 bytes. The buffer must be non-null
            // here.
            int d = offset;
            if ((mask & 0x01) != 0)
            {
                num_tarif = stream[d++];
            }
            if ((mask & 0x02) != 0)
            {
                num_month = stream[d++];
            }
            if ((mask & 0x04) != 0)
            {
                sync_time_type = stream[d++];
            }
            if ((mask & 0x08) != 0)
            {
                ref_node = stream[d++];
            }
            if ((mask & 0x10) != 0)
            {
                num_days = stream[d++];
            }
            if ((mask & 0x20) != 0)
            {
                type_mod = stream[d++];
            }
            if ((mask & 0x40) != 0)
            {
                NTP_min_asinc = stream[d++];
            }
            if ((mask & 0x80) != 0)
            {
                // Little-endian: bytes 0x2C 0x01 give 44 + 256 = 300.
                NTP_max_asinc = (UInt16)(stream[d] + 256 * stream[d + 1]);
                d += 2;
            }
            return d - offset;
        }
        /// <summary>
        /// функция записывает структуру в поток
        /// </summary>
        public int ToStream(byte mask,byte[] stream, int offset)
        {
            // Counterpart of FromStream; with a null buffer it returns the size only, for example
            // 9 for 0xFF or 2 for 0x80 alone.
            int d = offset;
            if ((mask & 0x01) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = num_tarif;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x02) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = num_month;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x04) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = sync_time_type;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x08) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = ref_node;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x10) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = num_days;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x20) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = type_mod;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x40) != 0)
            {
                if (stream != null)
                {
                    stream[d++] = NTP_min_asinc;
                }
                else
                {
                    d++;
                }
            }
            if ((mask & 0x80) != 0)
            {
                if (stream != null)
                {
                    // Low byte first, matching the read.
                    stream[d++] = (byte)(NTP_max_asinc & 0xFF);
                    stream[d++] = (byte)((NTP_max_asinc >> 8) & 0xFF);
                }
                else
                {
                    d += 2;
                }
            }
            return d - offset;
        }
        /// <summary>
        /// Field index 0–7, in mask bit order, as decimal text; other indexes give "".
        /// </summary>
        public string ToString(int num)
        {
            switch(num)
            {
                case 0 : return num_tarif.ToString();
                case 1 : return num_month.ToString();
                case 2 : return sync_time_type.ToString();
                case 3 : return ref_node.ToString();
                case 4 : return num_days.ToString();
                case 5 : return type_mod.ToString();
                case 6 : return NTP_min_asinc.ToString();
                case 7 : return NTP_max_asinc.ToString();
            }
            return "";
        }
    }
    /// <summary>
    /// класс описывает тариф для суток
    /// </summary>
    public class MDailyTarifs
    {
        /// <summary>
        /// тарифные зоны
        /// </summary>
        public byte[] tarifs;
        /// <summary>
        /// конструктор по умолчанию
        /// </summary>
        public MDailyTarifs()
        {
            // 48 bytes, one per half hour of a day; in each byte, bit n set means tariff zone n is
            // active in that half hour, so at most eight zones fit.
            tarifs=new byte[48];
        }
        /// <summary>
        /// функция заполняет структуру из потока
        /// </summary>
        public int FromStream(byte[] stream, int offset)
        {
            // Copies exactly 48 bytes, so the buffer needs offset + 48 bytes. A null buffer leaves
            // tarifs unchanged and still reports 48, so records can be sized.
            if (stream != null)
            {
                Array.Copy(stream, offset, tarifs, 0, 48);
            }
            return 48;
        }
        /// <summary>
        /// функция записывает структуру в поток
        /// </summary>
        public int ToStream(byte[] stream, int offset)
        {
            if (stream != null)
            {
                // Writes all 48 bytes from offset; a null buffer only reports the size.
                Array.Copy(tarifs, 0, stream, offset, 48);
            }
            return 48;
        }
        /// <summary>
        /// Tests bit trf of half hour halfHour: for tarifs[5] = 0x06, trf 1 and 2 give true and trf
        /// 0 gives false. halfHour must be 0–47 and trf 0–7, or the array access throws.
        /// </summary>
        public bool GetTarif(int halfHour,int trf)
        {
            byte[] masks = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
            return (tarifs[halfHour] & masks[trf]) == masks[trf];
        }
        /// <summary>
        /// функция устанавливает или снимает тарифную зону для получаса
        /// </summary>
        public void SetTarif(int halfHour,int trf,bool value)
        {
            byte[] masks={0x01,0x02,0x04,0x08,0x10,0x20,0x40,0x80};
            if(value)
            {
                // Setting ORs in the bit and leaves the other zones of that half hour alone: 0x01
                // with trf 2 becomes 0x05.
                tarifs[halfHour]=(byte)(tarifs[halfHour]|masks[trf]);
            }
            else
            {
                // Clearing ANDs with the inverted bit; ~ yields an int, hence the cast back to
                // byte. 0x05 with trf 0 becomes 0x04.
                tarifs[halfHour] = (byte)(tarifs[halfHour] & ~masks[trf]);
            }
        }
    }
}
