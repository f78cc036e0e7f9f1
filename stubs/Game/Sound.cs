// Stand-in for the game's sound player and sound bank: PlaySoundEffect finds "category/sound" in the
// bank's categories and logs what it played, or that it found nothing. No sound is heard.
using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class SoundEffectVariations
{
    public enum MaterialType { Default, cloth, wood, metal, flesh }
    public MaterialType materialType;
    public AudioClip[] clips = new AudioClip[0];
}

[Serializable]
public class SoundEffectInstance
{
    public string soundRef;
    public Vector2 volume = Vector2.one, pitch = Vector2.one;
    public int maxInstances = 5, lengthInMeasures;
    public float cooldown, spatialBlend = 1f, reverbZoneMix = 1f, minDistance = 1f, maxDistance = 500f;
    public int[] transitionMeasures = new int[0];
    public SoundEffectVariations[] clipTypes = new SoundEffectVariations[0];
}

[Serializable]
public class SoundBankCategory
{
    public string categoryName;
    public SoundEffectInstance[] soundEffects = new SoundEffectInstance[0];
    public UnityEngine.Object categoryMixerGroup;
    public float volumeMultiplier = 1f, pitchMultiplier = 1f, minDistanceMultiplier = 1f, maxDistanceMultiplier = 1f;
}

public class SoundBank : ScriptableObject { public SoundBankCategory[] Categories = new SoundBankCategory[0]; }

public class SoundPlayer : MonoBehaviour
{
    public SoundBank soundBank;

    /// <summary>Finds "category/sound" in the bank and logs the play; returns the sound, or null when none matches.</summary>
    public SoundEffectInstance PlaySoundEffect(string soundRef, float volumeMultiplier, Vector3 position, SoundEffectVariations.MaterialType materialType)
    {
        var slash = soundRef == null ? -1 : soundRef.IndexOf('/');
        var category = slash < 0 || !soundBank ? null : soundBank.Categories.FirstOrDefault(c => c.categoryName == soundRef.Substring(0, slash));
        var sound = category == null ? null : category.soundEffects.FirstOrDefault(s => s.soundRef == soundRef.Substring(slash + 1));
        if (sound == null) { Debug.Log("Sound not found: " + soundRef); return null; }
        Debug.Log("Sound played: " + soundRef + " at " + position);
        return sound;
    }
}
