namespace SelvaRa
{
    public class SubjectPart<T1, T2, T3>
    {
        public T1 start;
        public T2 count;
        public T3 desc;
        public SubjectPart(T1 start, T2 count, T3 desc)
        {
            this.start = start;
            this.count = count;
            this.desc = desc;
        }
    }
}
