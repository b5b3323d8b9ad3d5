/// <summary>
/// Stores tag records and lets them be walked with foreach. gmpTagList copies the given array entry
/// by entry into its own array, so later replacing slots in the caller's array does not change the
/// list. Each GetEnumerator call hands that array to a fresh gmpTagListEnum, which walks it by
/// index.
/// </summary>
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
    /// <summary>
    /// A null array throws because its Length is read. An empty array yields an enumerator whose
    /// first MoveNext returns false.
    /// </summary>
    public gmpTagList(gmpTag[] pArray) 
    {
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
public class gmpTagListEnum : System.Collections.IEnumerator
{
    private gmpTag[] _gmpTagList;
    // Starts before the first element; MoveNext must be called before Current is read.
    private int position = -1;
    public gmpTagListEnum(gmpTag[] list)
    {
        _gmpTagList = list;
    }
    public bool MoveNext()
    {
        position++;
        return (position < _gmpTagList.Length);
    }
    public void Reset()
    {
        position = -1;
    }
    object System.Collections.IEnumerator.Current
    {
        get { return Current; }
    }
    public gmpTag Current
    {
        // Reading this before the first MoveNext, or after MoveNext returns false, indexes outside
        // the array and throws.
        get { return _gmpTagList[position]; }
    }
}
