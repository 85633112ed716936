/*
 * Freezes a set of cameras behind dialogs. When RootUI reports its first dialog, each camera
 * renders once into the blur's RenderTexture in depth order and is disabled, and the image goes to
 * a BackgroundUIBlur under RootUI. When the last dialog closes, the cameras are re-enabled and the
 * blur fades out. SetCameras must be called before a dialog opens; otherwise the handlers return
 * without doing anything.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class CameraBackgroundUIBlur : MonoBehaviour
{
    private List<Camera> cameras;
    private BackgroundUIBlur uiBackgroundBlur;

    public void SetCameras(List<Camera> cameras)
    {
        this.cameras = cameras;
        // Sorts the caller's list in place by ascending depth, so lower cameras render first. The
        // int cast truncates the difference, so depths 0.5 and 0 compare equal.
        cameras.Sort((Camera c1, Camera c2) =>
        {
            return (int)(c1.depth - c2.depth);
        });
    }

    private void OnEnable()
    {
        var rootUI = RootUI.Instance;
        rootUI.FirstDialogOpened += this.HandleFirstDialogOpened;
        rootUI.LastDialogClosed += this.HandleLastDialogClosed;

        // Cameras turned back on by OnDisable go off again when a dialog is still open.
        if (rootUI.HasDialog)
        {
            this.HandleFirstDialogOpened();
        }
    }

    private void OnDisable()
    {
        if (RootUI.Exists)
        {
            RootUI.Instance.FirstDialogOpened -= this.HandleFirstDialogOpened;
            RootUI.Instance.LastDialogClosed -= this.HandleLastDialogClosed;
        }

        if (this.cameras != null)
        {
            foreach (Camera cam in this.cameras)
            {
                if (cam)
                {
                    cam.enabled = true;
                }
            }
        }

        if (this.uiBackgroundBlur)
        {
            this.uiBackgroundBlur.BlurOutImmediate();
        }
    }

    private void OnDestroy()
    {
        if (this.uiBackgroundBlur)
        {
            GameObject.Destroy(this.uiBackgroundBlur.gameObject);
            this.uiBackgroundBlur = null;
        }
    }

    private void HandleFirstDialogOpened()
    {
        if (this.cameras == null)
        {
            return;
        }

        if (this.uiBackgroundBlur == null)
        {
            // Created once on first use and kept until OnDestroy.
            this.uiBackgroundBlur = NGUITools.AddChild<BackgroundUIBlur>(RootUI.Instance.gameObject);
        }

        Texture renderSource = this.uiBackgroundBlur.GetOrCreateRenderSource();

        if (WolfDevice.IsBlurSupported())
        {
            RenderTexture texture = renderSource as RenderTexture;
            RenderTexture tempActive = RenderTexture.active;
            RenderTexture.active = texture;
            // All cameras render into the same texture in turn; it is not cleared between them
            // here.
            texture.DiscardContents();

            for (int i = 0; i < this.cameras.Count; i++)
            {
                Camera cam = this.cameras[i];
                cam.targetTexture = texture;
                cam.Render();
                cam.enabled = false;
                // Clearing targetTexture makes the camera draw to the screen again once
                // re-enabled.
                cam.targetTexture = null;
            }

            RenderTexture.active = tempActive;
        }
        else
        {
            // Without blur support the cameras are only switched off, and the shared blurred
            // background or black texture is shown instead.
            for (int i = 0; i < this.cameras.Count; i++)
            {
                Camera cam = this.cameras[i];
                cam.enabled = false;
            }
        }

        this.uiBackgroundBlur.BlurIn(renderSource);
    }

    private void HandleLastDialogClosed()
    {
        if (this.cameras == null)
        {
            return;
        }

        foreach (Camera cam in this.cameras)
        {
            cam.enabled = true;
        }

        if (this.uiBackgroundBlur)
        {
            this.uiBackgroundBlur.BlurOut();
        }
    }
}
