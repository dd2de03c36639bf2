using System;

namespace SSDUUtil
{
    /// <summary>
    /// Тип совмещенного максимума
    /// </summary>
    public enum TypeSovMax
    {
        SovmNone,
        SovmLow,
        SovmHigh,
    }
    /// <summary>
    /// Осреднения на всех группах датчиков, на все группы каналов
    /// </summary>
    public class MSrezForAll
    {
        /// <summary>
        /// Время осреднения
        /// </summary>
        public DateTime srezTime;
        /// <summary>
        /// Тип осреднения 0 - 1 , 1-минутки, 2-часовки
        /// </summary>
        public TypeSovMax srezType;
        /// <summary>
        /// Осреднения на все группы датчиков
        /// </summary>
        public MGrEpSrez[] grEpList;

        /// <summary>
        /// srezTime defaults to DateTime.MinValue until set.
        /// </summary>
        public MSrezForAll()
        {
            srezType = TypeSovMax.SovmNone;
            srezTime = new DateTime();
        }
    }
}
