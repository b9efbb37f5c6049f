/*
 * Lists the nine markup characters; they are read again for every character, and when two are
 * equal the one AbstractState checks first wins.
 */
namespace Com.CylaTec.Jade.ParserEngine
{
    internal interface SpecialCharactersInterface
    {
        char Substitution { get; }
        char Escape { get; }
        char If { get; }
        char IfNot { get; }
        char Start { get; }
        char Child { get; }
        char End { get; }
        char Transparent { get; }
        char Parent { get; }
    }
}
