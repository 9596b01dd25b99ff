/// <summary>
/// Plain data: three string ids and four per-element integer values.
/// </summary>
public class PetFragment
{

    public string  id;
  	public string  preId;
    public string openId;


    public int physical;
	public int fire;
	public int ice;
	public int thunder;
}
