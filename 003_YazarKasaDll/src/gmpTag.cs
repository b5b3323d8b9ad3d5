public class gmpTag
{
    public int Tag;
    public int Type;
    public int Part;
    public string Desc;
    public gmpTag(int pTag, int pType, int pPart, string pDesc)
    {
        Tag = pTag;
        Type = pType;
        Part = pPart;
        Desc = pDesc;
    }
}
public class gmpTagList:System.Collections.IEnumerable
{
    private gmpTag[] _gmpTagList;
    public gmpTagList(gmpTag[] pArray) 
    {
        // Copies references into a new array, so later changes to the caller's array leave this
        // list unchanged; the gmpTag objects stay shared.
        _gmpTagList = new gmpTag[pArray.Length];
        for(int i=0;i<pArray.Length;i++)
        {
            _gmpTagList[i]=pArray[i];
        }
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
    public gmpTagListEnum GetEnumerator()
    {
        return new gmpTagListEnum(_gmpTagList);
    }
}
