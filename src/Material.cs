/*
 * Holds a material record: an integer ID, a name and a density.
 */
namespace LorsaVio
{
    public class Material
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public double Density { get; set; }
    }
}
