// Stand-in for the native stabilizer's effect parameters: their ids with the preset filter group of
// each, the value each holds on a new unit (its neutral value), and the engine's value editor of a
// parameter, which reads and writes it on the unit the deshaker works on at that moment (see
// CDeshaker_SetUnit).
using System;
using System.Collections.Generic;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using NativeEngine;

namespace melveLia.Medulla.SDK.Mercalli
{
    internal static unsafe partial class CDeshakerNative
    {
        internal static readonly Guid EffectParam_VideoSharp = new Guid("9eb4c6d7-cc21-4fb7-84a2-dfc6f5190aff");
        internal static readonly Guid EffectParam_StabiScale = new Guid("ecb35b3d-298c-457b-9e0f-68c85e8ed769");
        internal static readonly Guid EffectParam_ImageScale = new Guid("669279a7-e162-4867-8dad-f6ebcaec7181");
        internal static readonly Guid EffectParam_ImageTranslate = new Guid("8ab9b213-f052-4422-9030-98bd48549abc");
        internal static readonly Guid EffectParam_ImageRotation = new Guid("d138901c-11af-4970-9555-bbae6644ea5d");
        internal static readonly Guid EffectParam_ImageContrast = new Guid("969936b2-04cf-434e-a9e4-29ff1ea2cb32");
        internal static readonly Guid EffectParam_ImageBrightness = new Guid("8db783a0-e443-4742-9bd3-4fa5061d037d");
        internal static readonly Guid EffectParam_ImageSaturation = new Guid("4061d75d-7ed6-4a30-bf02-d22010430b5d");
        internal static readonly Guid EffectParam_ImageExposure = new Guid("5b298ecb-2160-4dc9-a5e1-bf95927556e6");
        internal static readonly Guid EffectParam_ImageTemperatureV1 = new Guid("04d32229-6d0f-4434-b5bf-18b43f7b90b1");
        internal static readonly Guid EffectParam_ImageWhitePoint = new Guid("13704c84-df25-49d9-a550-164300697ad5");
        internal static readonly Guid EffectParam_ImageShadowTone = new Guid("0e1d927f-62ac-45df-a042-4efac4b06afe");
        internal static readonly Guid EffectParam_ImageMiddleTone = new Guid("88dc8c0c-5650-4ef2-8acd-a45471f432a8");
        internal static readonly Guid EffectParam_ImageLightTone = new Guid("1ee29b9c-1ba6-479b-a6fc-ddc65bda2cf9");
        internal static readonly Guid EffectParam_ImageTintColor = new Guid("a2e00237-c9d7-4d9c-b289-ce242c6ad30c");
        internal static readonly Guid EffectParam_ImageMasterShadow = new Guid("e8c29fe3-aec4-4b7a-a1e2-e665856f7179");
        internal static readonly Guid EffectParam_ImageMasterDark = new Guid("a7e449df-9ba7-4f59-b457-a8393d1dfb70");
        internal static readonly Guid EffectParam_ImageMasterLight = new Guid("3db6b646-0f16-45a4-ad84-b532a0dae966");
        internal static readonly Guid EffectParam_ImageMasterHighlight = new Guid("661e477c-0e05-4d6a-a9b2-19aae516944f");
        internal static readonly Guid EffectParam_ImageColorShift = new Guid("637ae6a2-3b7c-4a58-94e0-a07e5d8e33cb");
        internal static readonly Guid EffectParam_ImageSaturationComp = new Guid("bd04ebcd-3733-4aa3-afe3-8747370b38d3");
        internal static readonly Guid EffectParam_ImageContrastComp = new Guid("c6b8ea73-9c61-44c4-887c-0cfc158c2f1d");
        internal static readonly Guid EffectParam_ImageExposureComp = new Guid("f8d994d5-4b77-41fc-8abc-0468854c84b6");
        internal static readonly Guid EffectParam_ImageVigneteCenter = new Guid("3a87257b-7f07-461e-b3dd-cbcb57bb00aa");
        internal static readonly Guid EffectParam_ImageVigneteAngle = new Guid("2570cb0d-9c97-461f-b17b-59b71b0e6ede");
        internal static readonly Guid EffectParam_ImageVigneteShapness = new Guid("164920ec-6d79-44bc-892d-0af7c2b57f7b");
        internal static readonly Guid EffectParam_ImageVignetePar = new Guid("0b019478-a3cf-4517-9d2c-62a873acd6cd");
        internal static readonly Guid EffectParam_ImageBorderFillMode = new Guid("7d360cc7-95a5-4aaf-ae94-33a648563d6a");
        internal static readonly Guid EffectParam_SpotlightColor = new Guid("d33ff016-2bb4-43d6-a669-beb02efde058");
        internal static readonly Guid EffectParam_SpotlightDiffusion = new Guid("91bf278c-0e84-40a5-a4bc-0d2aa8d77e02");
        internal static readonly Guid EffectParam_SpotlightSize = new Guid("1bfd2819-d6ba-4f82-9d73-1eeb55fe8d36");
        internal static readonly Guid EffectParam_SpotlightPar = new Guid("42526348-a38c-4066-877e-ee5f1f9f40a0");
        internal static readonly Guid EffectParam_SpotlightCenter = new Guid("50ad2eb5-a82d-4161-8443-8aa0a6f2fcf9");
        internal static readonly Guid EffectParam_SpotlightTintShadows = new Guid("7544388b-42bc-4415-a8af-b23ac5b24d88");
        internal static readonly Guid EffectParam_SpotlightTintMiddles = new Guid("9339981b-5385-4db0-8027-094f3f4d803e");
        internal static readonly Guid EffectParam_SpotlightTintLights = new Guid("13fa87a3-ed81-47de-8dc2-338dca742776");
        internal static readonly Guid EffectParam_SpotlightDarkening = new Guid("40741e19-4bd7-4973-aca0-56c92c716ceb");
        internal static readonly Guid EffectParam_EnhancerContrast = new Guid("5f0b16ec-02cc-4d25-a657-bef179c98df6");
        internal static readonly Guid EffectParam_EnhancerBrightness = new Guid("422c48d5-4b97-4105-8d8d-2c49d1c6dec2");

        /// <summary>
        /// The preset filter group of each effect parameter that a preset carries, as the effect
        /// settings' sections and the preset filter page group them (StabiScale has no section).
        /// </summary>
        internal static readonly Dictionary<Guid, Guid> EffectPresetFilters = new Dictionary<Guid, Guid>
        {
            { EffectParam_EnhancerContrast, MercalliParam.ParameterFilter_ColorEnhancer },
            { EffectParam_EnhancerBrightness, MercalliParam.ParameterFilter_ColorEnhancer },
            { EffectParam_ImageWhitePoint, MercalliParam.ParameterFilter_WhiteBalance },
            { EffectParam_ImageContrast, MercalliParam.ParameterFilter_ColorBasic },
            { EffectParam_ImageExposure, MercalliParam.ParameterFilter_ColorBasic },
            { EffectParam_ImageBrightness, MercalliParam.ParameterFilter_ColorBasic },
            { EffectParam_ImageSaturation, MercalliParam.ParameterFilter_ColorBasic },
            { EffectParam_ImageTemperatureV1, MercalliParam.ParameterFilter_ColorTune },
            { EffectParam_ImageTintColor, MercalliParam.ParameterFilter_ColorTune },
            { EffectParam_ImageColorShift, MercalliParam.ParameterFilter_ColorTune },
            { EffectParam_ImageMasterShadow, MercalliParam.ParameterFilter_ColorToneCurve },
            { EffectParam_ImageMasterDark, MercalliParam.ParameterFilter_ColorToneCurve },
            { EffectParam_ImageMasterLight, MercalliParam.ParameterFilter_ColorToneCurve },
            { EffectParam_ImageMasterHighlight, MercalliParam.ParameterFilter_ColorToneCurve },
            { EffectParam_ImageShadowTone, MercalliParam.ParameterFilter_ColorSplitToning },
            { EffectParam_ImageMiddleTone, MercalliParam.ParameterFilter_ColorSplitToning },
            { EffectParam_ImageLightTone, MercalliParam.ParameterFilter_ColorSplitToning },
            { EffectParam_ImageExposureComp, MercalliParam.ParameterFilter_ColorChannel },
            { EffectParam_ImageContrastComp, MercalliParam.ParameterFilter_ColorChannel },
            { EffectParam_ImageSaturationComp, MercalliParam.ParameterFilter_ColorChannel },
            { EffectParam_VideoSharp, MercalliParam.ParameterFilter_ColorNoise },
            { EffectParam_ImageScale, MercalliParam.ParameterFilter_Location },
            { EffectParam_ImageRotation, MercalliParam.ParameterFilter_Location },
            { EffectParam_ImageTranslate, MercalliParam.ParameterFilter_Location },
            { EffectParam_ImageBorderFillMode, MercalliParam.ParameterFilter_Location },
            { EffectParam_ImageVigneteAngle, MercalliParam.ParameterFilter_Vignette },
            { EffectParam_ImageVigneteShapness, MercalliParam.ParameterFilter_Vignette },
            { EffectParam_ImageVignetePar, MercalliParam.ParameterFilter_Vignette },
            { EffectParam_ImageVigneteCenter, MercalliParam.ParameterFilter_Vignette },
            { EffectParam_SpotlightColor, MercalliParam.ParameterFilter_SpotlightBasic },
            { EffectParam_SpotlightSize, MercalliParam.ParameterFilter_SpotlightBasic },
            { EffectParam_SpotlightDiffusion, MercalliParam.ParameterFilter_SpotlightBasic },
            { EffectParam_SpotlightCenter, MercalliParam.ParameterFilter_SpotlightLocation },
            { EffectParam_SpotlightPar, MercalliParam.ParameterFilter_SpotlightLocation },
            { EffectParam_SpotlightDarkening, MercalliParam.ParameterFilter_SpotlightTint },
            { EffectParam_SpotlightTintShadows, MercalliParam.ParameterFilter_SpotlightTint },
            { EffectParam_SpotlightTintMiddles, MercalliParam.ParameterFilter_SpotlightTint },
            { EffectParam_SpotlightTintLights, MercalliParam.ParameterFilter_SpotlightTint },
        };

        /// <summary>The effect values of a new unit: each parameter at its neutral value.</summary>
        internal static ValueStore NewEffectValues()
        {
            var values = new ValueStore();
            foreach (Guid id in new[] { EffectParam_VideoSharp, EffectParam_ImageContrast, EffectParam_ImageBrightness, EffectParam_ImageSaturation,
                EffectParam_ImageExposure, EffectParam_ImageTemperatureV1, EffectParam_ImageMasterShadow, EffectParam_ImageMasterDark,
                EffectParam_ImageMasterLight, EffectParam_ImageMasterHighlight, EffectParam_ImageColorShift, EffectParam_ImageVigneteAngle,
                EffectParam_ImageVigneteShapness, EffectParam_SpotlightDiffusion, EffectParam_SpotlightDarkening, EffectParam_EnhancerContrast,
                EffectParam_EnhancerBrightness })
                SetFloats(values, id, MedullaValueType.FLOAT32, 0f);
            foreach (Guid id in new[] { EffectParam_StabiScale, EffectParam_ImageScale, EffectParam_ImageVignetePar, EffectParam_SpotlightSize,
                EffectParam_SpotlightPar, EffectParam_SpotlightTintShadows, EffectParam_SpotlightTintMiddles, EffectParam_SpotlightTintLights })
                SetFloats(values, id, MedullaValueType.FLOAT32, 1f);
            foreach (Guid id in new[] { EffectParam_ImageTranslate, EffectParam_ImageRotation, EffectParam_ImageVigneteCenter, EffectParam_SpotlightCenter })
                SetFloats(values, id, MedullaValueType.Vector3D32f, 0f, 0f, 0f);
            foreach (Guid id in new[] { EffectParam_ImageWhitePoint, EffectParam_ImageTintColor, EffectParam_ImageShadowTone, EffectParam_ImageMiddleTone,
                EffectParam_ImageLightTone })
                SetFloats(values, id, MediaParam.ValueType_RGBA32f, 1f, 1f, 1f, 1f);
            foreach (Guid id in new[] { EffectParam_ImageExposureComp, EffectParam_ImageContrastComp, EffectParam_ImageSaturationComp, EffectParam_SpotlightColor })
                SetFloats(values, id, MediaParam.ValueType_RGBA32f, 0f, 0f, 0f, 1f);
            values.SetData(EffectParam_ImageBorderFillMode, MedullaValueType.GUID, MercalliParam.BorderFill_Reflect.ToByteArray());
            return values;
        }

        private static void SetFloats(ValueStore values, Guid id, Guid type, params float[] floats)
        {
            byte[] data = new byte[floats.Length * sizeof(float)];
            Buffer.BlockCopy(floats, 0, data, 0, data.Length);
            values.SetData(id, type, data);
        }

        /// <summary>The effect value of the unit (null when it holds none) and its type.</summary>
        internal static byte[] CDeshaker_GetEffectValue(object unit, Guid id, out Guid type)
        {
            ValueStore effects = ((DeshakerEngine)unit).Effects;
            type = effects.TypeOf(id);
            return effects.GetData(id, type);
        }

        internal static void CDeshaker_SetEffectValue(object unit, Guid id, Guid type, byte[] data)
        {
            ((DeshakerEngine)unit).Effects.SetData(id, type, data);
        }

        /// <summary>
        /// The engine's value editor of effect parameter id (one reference): it edits the value on
        /// the deshaker's unit, and follows the deshaker to the next unit.
        /// </summary>
        internal static IValueEditor* CDeshaker_CreateEffectEditor(CDeshakerV4* d, Guid id)
        {
            DeshakerHandle handle = NativeObjects.Require<DeshakerHandle>(d);
            var target = new ValueEditorTarget { Store = handle.Unit.Effects, Id = id };
            handle.EffectEditors.Add(target);
            return NativeObjects.Create<IValueEditor>(target);
        }
    }
}
