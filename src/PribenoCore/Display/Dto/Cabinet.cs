namespace PribenoCore.Display.Dto
{
    // Cabinet standard : caractéristiques commerciales en plus des dimensions
    public class Cabinet : BaseCabinet
    {
        public string Format { get; set; }
        public double Weight { get; set; } // kg par cabinet
        /// <summary>
        /// The per-m² figures are multiplied by the screen area: 200 W/m² x 15 m² = 3000 W. Weight
        /// is per cabinet: 7.5 x 60 = 450 kg.
        /// </summary>
        public double AveragePowerConsumption { get; set; } // W/m²
        public double MaxPowerConsumption { get; set; } // W/m²
        public double CabinetPrice { get; set; } // €/m²
        public double Brightness { get; set; } // cd/m²
        public double RefreshRate { get; set; } // Hz
    }
}
