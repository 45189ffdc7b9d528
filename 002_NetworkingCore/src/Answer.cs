namespace NetworkingCore
{
    /*
     * One answer to a poll: a yes/no answer (YN), an open answer (text)
     * or the chosen options of a choice poll (options)...
     * */
    public class Answer
    {
        public string ID;
        public bool YN;
        public string text;
        public bool[] options;
    }

    /*
     * Kinds of operations encoded by Sender...
     * */
    public enum operationType
    {
        brushDrawing
    }
}
