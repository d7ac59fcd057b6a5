/*
 * Declares an empty expertAnalysis class with no members or behavior.
 */
namespace TraceAnalyzer
{
    class expertAnalysis
    {
    }
}
