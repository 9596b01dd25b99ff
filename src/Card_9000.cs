/*
 * A repeatable card that runs a skill-learning command on every PropertyHandle; unlike Card_10000
 * it keeps no chosen skill, and skillId is not set here.
 */
using UnityEngine;

public class Card_9000 : Card
{
    public string skillId;

    protected override void PropertyHandle()
    {
        repeat = true;

        LearnSkillCardCommand command = new LearnSkillCardCommand();
        SetCardCommand(command);
    }
}
