/*
 * Holds three rune slots and puts a rune into the slot named by its parts number, undressing the
 * rune already there. DressRune binds the rune to this role before dressing it and returns the
 * rune it replaced, or null.
 */
using UnityEngine;

public class RuneController : BaseController
{
    public RuneController(Role role) : base(role)
    {
    }
    public RuneController(Body body) : base(body)
    {
    }
    public Rune parts1;
    public Rune parts2;
    public Rune parts3;

    public Rune DressRune(Rune e)
    {

        Rune last = null;
        switch (e.parts)
        {
            case 1:
                if (parts1 != null)
                {
                    parts1.Undress();
                    last = parts1;
                    parts1 = null;
                }
                // parts1 was just cleared, so this holds for any non-null e: dressing the rune
                // already in the slot undresses it, dresses it again and returns it as last. The
                // same applies to the other two cases.
                if (parts1 != e)
                {
                    parts1 = e;
                    parts1.role = role;
                    parts1.Dress();
                }
                break;
            case 2:
                if (parts2 != null)
                {
                    parts2.Undress();
                    last = parts2;
                    parts2 = null;
                }
                if (parts2 != e)
                {
                    parts2 = e;
                    parts2.role = role;
                    parts2.Dress();
                }
                break;
            case 3:
                if (parts3 != null)
                {
                    parts3.Undress();
                    last = parts3;
                    parts3 = null;
                }
                if (parts3 != e)
                {
                    parts3 = e;
                    parts3.role = role;
                    parts3.Dress();
                }
                break;
            default:
                // A parts value other than 1 to 3 changes nothing and returns null.
                break;
        }
        return last;
    }
    public void UnloadRune(int parts)
    {
        // This only clears the slot; no Undress is called on the rune that was there.
        switch (parts)
        {
            case 1:
                parts1 = null;
                break;
            case 2:
                parts2 = null;
                break;
            case 3:
                parts3 = null;
                break;
        }
    }
}
