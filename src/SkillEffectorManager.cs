/*
 * Holds one lazily created instance of each SkillEffector subtype for a single Skill, and passes
 * per-frame updates and teardown on to them. Each typed property calls G<T>, which looks the type
 * up in a dictionary. On first access it builds the effector with its parameterless constructor,
 * gives it the owning skill, and records it in both the dictionary and the ordered list. Update,
 * Destroy and tip all walk that list, so they reach only effectors that some caller has already
 * read, in the order they were first requested.
 */
using System.Collections.Generic;
using Assets.Scripts.Manager.Skill.Effector;
using UnityEngine;

public class SkillEffectorManager
{
    /// <summary>
    /// Owning skill, set once by the constructor and handed to every effector that G&lt;T&gt;
    /// creates.
    /// </summary>
    private Skill skill;

    /// <summary>
    /// Reading any of these properties has a side effect: the first read creates and registers the
    /// effector, and from then on it takes part in Update, Destroy and tip.
    /// </summary>
    public CircleSkillEffector circle
    {
        get { return G<CircleSkillEffector>(); }
    }
    
    public RectSkillEffector rect
    {
        get { return G<RectSkillEffector>(); }
    }
    
    public BoomSkillEffector boom
    {
        get { return G<BoomSkillEffector>(); }
    }
    
    public LightningChainSkillEffector lightningChain
    {
        get { return G<LightningChainSkillEffector>(); }
    }

    public SplitSkillEffector split
    {
        get { return G<SplitSkillEffector>(); }
    }
    
    public MapGunSkillEffector mapGun
    {
        get { return G<MapGunSkillEffector>(); }
    }
    
    public SprayFireSkillEffector sprayFire
    {
        get { return G<SprayFireSkillEffector>(); }
    }
    
    public InfiniteBallSkillEffector infiniteBall
    {
        get { return G<InfiniteBallSkillEffector>(); }
    }
    
    public EarthquakeSkillEffector earthquake
    {
        get { return G<EarthquakeSkillEffector>(); }
    }
    
    public ShockingThunderclapSkillEffector shockingThunderclap
    {
        get { return G<ShockingThunderclapSkillEffector>(); }
    }
    
    public SuckingHpBuffSkillEffector suckingHpBuff
    {
        get { return G<SuckingHpBuffSkillEffector>(); }
    }
    
    public FlameCloakSkillEffector flameCloak
    {
        get { return G<FlameCloakSkillEffector>(); }
    }
    
    public DrawSwordSkillEffector drawSword
    {
        get { return G<DrawSwordSkillEffector>(); }
    }
    
    public ExplosionSkillEffector explosion
    {
        get { return G<ExplosionSkillEffector>(); }
    }
    
    public MultipleAttackSkillEffector multipleAttack
    {
        get { return G<MultipleAttackSkillEffector>(); }
    }
    
    public IceBlastSkillEffector iceBlast
    {
        get { return G<IceBlastSkillEffector>(); }
    }
    
    public FireBlastSkillEffector fireBlast
    {
        get { return G<FireBlastSkillEffector>(); }
    }
    
    public ThunderBlastSkillEfector thunderBlast
    {
        get { return G<ThunderBlastSkillEfector>(); }
    }
    
    public RepelBlastSkillEffector repelBlast
    {
        get { return G<RepelBlastSkillEffector>(); }
    }
    
    public StunSkillEffector stun
    {
        get { return G<StunSkillEffector>(); }
    }
    
    public ReflectAttackSkillEffector reflectAttack
    {
        get { return G<ReflectAttackSkillEffector>(); }
    }
    
    public InjuryFreeSkillEffector injuryFree
    {
        get { return G<InjuryFreeSkillEffector>(); }
    }
    
    public ShieldSkillEffector shield
    {
        get { return G<ShieldSkillEffector>(); }
    }
    
    public HealingAttackSkillEffector healingAttack
    {
        get { return G<HealingAttackSkillEffector>(); }
    }
    
    public HealingSelfSkillEffector healingSelf
    {
        get { return G<HealingSelfSkillEffector>(); }
    }
    
    public HealingTargetSkillEffector healingTarget
    {
        get { return G<HealingTargetSkillEffector>(); }
    }
    
    public RecoverySkillEffector recovery
    {
        get { return G<RecoverySkillEffector>(); }
    }

    public AttackPropertySkillEffector attack
    {
        get { return G<AttackPropertySkillEffector>(); }
    }
    
    public DefensePropertySkillEffector defense
    {
        get { return G<DefensePropertySkillEffector>(); }
    }
    
    public TreatmentPropertySkillEffector treatment
    {
        get { return G<TreatmentPropertySkillEffector>(); }
    }
    
    public AttackSkillEffector attackBuff
    {
        get { return G<AttackSkillEffector>(); }
    }
    
    public AttackSpeedSkillEffector attackSpeedBuff
    {
        get { return G<AttackSpeedSkillEffector>(); }
    }
    
    public DefenseSkillEffector defenseBuff
    {
        get { return G<DefenseSkillEffector>(); }
    }

    /// <summary>
    /// Effectors in order of first access; Update, Destroy and tip iterate this list, and
    /// useSkillEffector returns this same list object.
    /// </summary>
    private List<SkillEffector> list = new List<SkillEffector>();

    /// <summary>
    /// Type-to-instance map that keeps G&lt;T&gt; to one instance per effector type; nothing here
    /// ever removes an entry.
    /// </summary>
    private Dictionary<System.Type, SkillEffector> dic = new Dictionary<System.Type, SkillEffector>();
    
    public SkillEffectorManager(Skill skill)
    {
        this.skill = skill;
    }

    public void Update()
    {
        foreach (var effectorBase in list)
        {
            effectorBase.Update();
        }
    }

    /// <summary>
    /// Calls DestroyEvent on each created effector but keeps both collections, so later property
    /// reads return the same instances.
    /// </summary>
    public void Destroy()
    {
        foreach (var effectorBase in list)
        {
            effectorBase.DestroyEvent();
        }
    }

    public string tip
    {
        get
        {
            // Example: tips "a" and "b" build "a,b,", and TrimEnd cuts it to "a,b". TrimEnd strips
            // every trailing comma, so tips "a" and an empty tip give just "a".
            string str = "";
            foreach (var skillEffector in useSkillEffector)
            {
                str += skillEffector.tip + ",";
            }

            str = str.TrimEnd(',');
            return str;
        }
    }

    public List<SkillEffector> useSkillEffector
    {
        get
        {
            return list;
        }
    }

    /// <summary>
    /// Lookup-or-create. It returns the cached instance for T, or else creates one with
    /// Activator.CreateInstance, which throws if T lacks a public parameterless constructor, then
    /// wires its skill and caches it.
    /// </summary>
    private T G<T>() where T : SkillEffector
    {
        System.Type key = typeof(T);
        if (dic.ContainsKey(key))
        {
            return dic[key] as T;
        }

        var effectorBase = System.Activator.CreateInstance(typeof(T)) as SkillEffector;
        // The skill is assigned before the instance is cached, so every instance handed out
        // already points at its owner.
        effectorBase.skill = skill;
        list.Add(effectorBase);
        dic[key] = effectorBase;
        return effectorBase as T;
    }
}
