namespace LorsaVio
{
    /// <summary>
    /// A saved clipping box of a local project: the six side coordinates, in the order the panel
    /// lists them.
    /// </summary>
    public class Scene
    {
        public long SceneId { get; set; }
        public string Name { get; set; }
        public long LocalProjectId { get; set; }
        public double x1 { get; set; }
        public double x2 { get; set; }
        public double y1 { get; set; }
        public double y2 { get; set; }
        public double z1 { get; set; }
        public double z2 { get; set; }
    }
}
