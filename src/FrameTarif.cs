namespace SSDUUtil
{
    /// <summary>
    /// Тарифный блок
    /// </summary>
    public class FrameTarif : BazeFrame
    {
        private MDailyTarifs[,] tarifs = new MDailyTarifs[12, 2];

        public FrameTarif()
        {
            for (int m = 0; m < 12; m++)
                for (int d = 0; d < 2; d++)
                    tarifs[m, d] = new MDailyTarifs();
        }

        public MDailyTarifs GetTarif(int month, int dayType)
        {
            return tarifs[month, dayType];
        }

        public void UpdateCurrentCellView()
        {
        }
    }
}
