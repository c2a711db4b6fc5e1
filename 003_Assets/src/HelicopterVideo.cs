using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.World.Players.PilotData.Skins;
using Irrelevant.Utils;
using UnityEngine;

/// <summary>
/// A helicopter of a replayed game, on the "HelicopterVideoPrefab" object: the model of its
/// recorded type and skin, put where each frame recorded it.
/// </summary>
public class HelicopterVideo : UnityBehaviour
{
    private HelicopterModel model;

    public int UserId { get; private set; }

    /// <summary>
    /// The model's body; null until LoadHelicopterModel.
    /// </summary>
    public Transform Body { get; private set; }

    /// <summary>
    /// False while the recorded helicopter is shot down; its model is hidden then.
    /// </summary>
    public bool IsVisible { get; private set; }

    public void LoadHelicopterModel(int userId, HelicopterModelType helicopterModel, Skin helicopterSkin)
    {
        UserId = userId;
        var helicopterObject = (GameObject)Instantiate(HelicopterUtils.LoadHelicopter(helicopterModel));
        helicopterObject.transform.parent = Transform;
        helicopterObject.transform.localPosition = Vector3.zero;
        helicopterObject.transform.localRotation = Quaternion.identity;
        model = new HelicopterModel(helicopterObject.transform, helicopterModel);
        Body = model.Body;
        if (model.BodyRenderer != null)
        {
            model.BodyRenderer.material.mainTexture = (Texture)Resources.Load(SkinHelper.GetSkinTexturePath(helicopterSkin, helicopterModel));
        }

        IsVisible = true;
    }

    /// <summary>
    /// Puts the helicopter offset of the way (0 to 1) from its place in one frame to its place in
    /// the next; the visibility is that of the first.
    /// </summary>
    public void UpdateVideoData(HelicopterFrameData frameData, HelicopterFrameData nextFrameData, float offset)
    {
        Transform.position = Vector3.Lerp(frameData.Position, nextFrameData.Position, offset);
        Transform.rotation = Quaternion.Slerp(frameData.Rotation, nextFrameData.Rotation, offset);
        if (IsVisible != frameData.IsVisible)
        {
            IsVisible = frameData.IsVisible;
            if (model != null)
            {
                model.Visible = IsVisible;
            }
        }
    }

    /// <summary>
    /// Spins the rotors on unscaled time, as the replay runs on it.
    /// </summary>
    protected override void Update()
    {
        if (model != null)
        {
            model.Update(Time.unscaledDeltaTime, 0f, 0f, 0f);
        }
    }
}
