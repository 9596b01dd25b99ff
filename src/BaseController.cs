/*
 * Base for per-role controllers: it holds the role and body it works on, an enabled flag that
 * subclasses check to pause, and an Update hook that subclasses override.
 */
using UnityEngine;

public class BaseController
{
    public Role role;
    public Body body;
    public bool enabled;
    protected Property property
    {
        get
        {
            // The property getter returns null when role is absent, so subclasses must handle that
            // case.
            if (!role)
            {
                return null;
            }
            return role.property;
        }
    }
    public BaseController(Body body)
    {
        enabled = true;
        this.body = body;
        if (body != null)
        {
            this.role = body.role;
        }
    }
    public BaseController(Role role)
    {
        enabled = true;
        this.role = role;
        if (role != null)
        {
            this.body = role.mainBody;
        }
    }
    public virtual void Update()
    {

    }
}
