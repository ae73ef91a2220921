/*
 * Parser stack element that can carry one node object, null unless given.
 */
using SSVParseLib;

class ADQLYaccStackElement : SSYaccStackElement
{
    private object m_obNode;

    public ADQLYaccStackElement() {}
    public ADQLYaccStackElement(object ob) => m_obNode = ob;

    public object Node => m_obNode;
}
