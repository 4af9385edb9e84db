/*
 * Plain data record for one drawing entry. It holds an id, names with Tr-suffixed counterparts,
 * yacht type and length condition, parent and own numbers, and three boolean flags.
 */
namespace LorsaVio
{
    public class Drawing
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public string YachtType { get; set; }

        public string LengthCondition { get; set; }

        public string NameTr { get; set; }

        public string ParentName { get; set; }

        public string ParentNameTr { get; set; }

        public int ParentNumber { get; set; }

        public int Number { get; set; }

        public bool CE { get; set; }

        public bool RINA { get; set; }

        public bool BV { get; set; }
    }
}
