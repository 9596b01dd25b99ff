/*
 * Serializable record holding a skill unit's id, name, float value and integer level.
 */
using UnityEngine;
using System;
[Serializable]
public class SkillUnitData 
{
    public string id;
    public string name;
    public float value;
    public int level;  
}
