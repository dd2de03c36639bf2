/*
 * Pairs a group configuration with its sub-configurations; the constructor leaves both null.
 */
namespace SSDUUtil
{
    public class MGrEpCfg
    {
        public MEpCfg grEpCfg;
        public MEpCfg[] subEpCfg;

        public MGrEpCfg()
        {
        }
    }
}
