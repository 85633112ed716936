/*
 * Spawns every visual effect of a fusion template at one position through the model factory,
 * optionally parenting each to a transform and collecting the created models. Each effect's loop
 * and duration settings decide whether an auto-releaser ends it. Its size, colour, delay, loop
 * flag and texture are pushed into every particle system in the spawned hierarchy.
 */
using System.Collections.Generic;
using UnityEngine;

using com.torvinex.wolf.config;
using TorviNex.Linq;

public static class VfxFusionEngine
{
    public static void Create( VfxFusionTemplate template,
                               Vector3 position,
                               VfxTemplate[] effects = null,
                               Transform attachTo = null,
                               List<Model> generatedModels = null)
    {
        if (template == null)
            return;

        // A passed effects array replaces the template's own list rather than adding to it.
        if (effects == null)
            effects = template.effects;

        // When both the argument and the template have no effects, nothing is spawned.
        if (effects != null)
            effects.ForEach(new EffectLoader(position, attachTo, generatedModels));
    }

    private struct EffectLoader : IListExtensions.IForEachFunctor<VfxTemplate>
    {
        private Vector3 position;
        private Transform attachTo;
        private List<Model> generatedModels;

        public EffectLoader(Vector3 position, Transform attachTo, List<Model> generatedModels)
        {
            this.position = position;
            this.attachTo = attachTo;
            this.generatedModels = generatedModels;
        }

        public void ForEachElement(ref VfxTemplate template)
        {
            LoadVfx(template);
        }

        private void LoadVfx(VfxTemplate vfxTemplate)
        {
            var effectInstance = EntityModelFactory.Instance.GetModelForAsset(vfxTemplate.prefab, EntityTag.Global, position);
            Transform effectTransform = null;

            if (effectInstance != null)
            {
                effectTransform = effectInstance.transform;
                // generatedModels is optional, since Create lets it default to null.
                if (generatedModels != null)
                    generatedModels.Add(effectInstance);
            }

            // An effect the factory could not supply is skipped entirely.
            if (effectTransform == null)
                return;

            var autoReleaser = effectTransform.GetComponent<VFXAutoReleaser>();

            // A looping effect with a positive duration is released after delay plus duration (a
            // delay of 0.5 and a duration of 2 give 2.5), and a releaser is added if the prefab
            // lacks one. Otherwise any releaser on the prefab is disabled.
            if (vfxTemplate.loop && vfxTemplate.duration > 0)
            {
                if (autoReleaser == null)
                    autoReleaser = effectTransform.gameObject.AddComponent<VFXAutoReleaser>();

                autoReleaser.OverrideDestroyTime(vfxTemplate.delay + vfxTemplate.duration,
                                                 vfxTemplate.fadeOutDuration);
            }
            else if (autoReleaser != null)
            {
                autoReleaser.enabled = false;
            }

            ApplyTemplate(effectTransform, vfxTemplate);

            // Attaching happens after the effect is spawned at position and its settings are
            // applied.
            if (attachTo != null)
                Attachment.AttachTo(effectTransform.gameObject, attachTo);
        }

        private void ApplyTemplate(Transform t, VfxTemplate vfxTemplate)
        {
            var ps = t.GetComponent<ParticleSystem>();

            if (ps != null)
            {
                ps.startSize = vfxTemplate.size;
                ps.startColor = UnityStringUtils.GetColorFromHexString(vfxTemplate.colour);
                ps.startDelay = vfxTemplate.delay;
                ps.loop = vfxTemplate.loop;

                if (vfxTemplate.texture != null)
                    ResourceLoader.Instance.LoadTextureIntoParticleSystem(vfxTemplate.texture, ps);
            }

            // Recurses through every descendant, so nested particle systems get the same settings;
            // transforms without one are only walked.
            for (int i = 0, childCount = t.childCount; i < childCount; ++i)
            {
                Transform child = t.GetChild(i);
                ApplyTemplate(child, vfxTemplate);
            }
        }
    }
}
