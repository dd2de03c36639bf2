using System.Windows.Forms;
using System.IO.Ports;

namespace SSDUUtil
{
    //*************************************************
    //        Перечисления типов функций по работе
    //                     с параметрами
    //*************************************************
    public enum TypeFunc
    {
        /// <summary>
        /// Numeric values are function codes and must not be renumbered.
        /// </summary>
        fSSDUPrm = 1,               //Работа с параметрами SSDU
        fSSDUPrmEX = 2,

        //Чтение данных
        fReadPrm = 3,               //Основные параметры
        /// <summary>
        /// Implicitly 4, following fReadPrm.
        /// </summary>
        fReadEX,                    //Расширенные параметры

        //Запись данных
        fWritePrm = 0x10,           //Основные параметры

        //Сброс
        fClear = 0x1E,              //Сброс параметров

        //****************************************************
        //        Пользовательские функции
        //****************************************************
        fFindNode = 0x64,           //Попытаться установить связь с контроллером
        /// <summary>
        /// Implicitly 0x65, between fFindNode and fSendToHost.
        /// </summary>
        fSetTransit,                //Установить транзит. 

        fSendToHost = 0x66,
    }
    public delegate void DNeedUpdateSSDUCfg();
}
