namespace SSDUUtil
{
    /// <summary>
    /// Перечисления типов параметров блока управления
    /// </summary>
    public enum TypePrm
    {
        /// <summary>
        /// Values are sent to the controller as parameter codes, so the gaps must stay as they are.
        /// </summary>
        tpMain = 0,
        tpHostPrm,      //Сетевые параметры SSDU - заметьте тут нет структуры
        tpNode,         //Сетевые параметры узлов - заметьте тут нет структуры
        tpEndPoint,     //Конечные точки
        tpRSSI,         //Статистика по уровню сигнала
        tpMinRSSI,      //Наименьший уровень сигнала
        /// <summary>
        /// Explicit numbers pin these codes; implicit members follow on, tpSN becoming 18.
        /// </summary>
        tpDevID = 17,   //Номер устройства
        tpSN,           //Серийный номер устройства
        tpSoftVer = 20, //Версия программного обеспечения
        tpPortCfg = 23,
        tpWeekdays = 29,
    }
}
