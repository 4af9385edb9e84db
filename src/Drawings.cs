/*
 * Same property set as Drawing, one by one. The two classes share no base type, so moving data
 * between them means copying each property.
 */
namespace LorsaVio
{
    public class Drawings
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
