/*
 * Holds an unordered address pair and the time span of its traffic.
 */
namespace packetAnalyzer
{
    public class NodePair
    {
       public string ip01 = "";
       public string ip02 = "";

       public double start;
       public double end;
    }
}
