// Stand-in for the action-camera asset (AS_*), a small working replacement with the members the
// game's scripts call: presets with hooks for a bullet's life, and a camera that follows a bullet,
// cuts to a point, holds slow motion and action shots for a time (real seconds) and eases its
// field of view.
using System;
using UnityEngine;

public class AS_Bullet : MonoBehaviour { }

public class AS_BulletHiter : MonoBehaviour { }

public class AS_ActionPreset : MonoBehaviour
{
    public AS_ActionCamera ActionCam;

    public virtual void Shoot(GameObject bullet)
    {
        ActionCam.Detected = false;
    }

    public virtual void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point) { }

    public virtual void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        ActionCam.Detected = true;
    }

    public virtual void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point) { }
}

public class AS_ActionCamera : MonoBehaviour
{
    public bool Follow;
    public bool InAction;
    public bool Detected;
    public GameObject ObjectLookAt;
    public GameObject ObjectFollowing;
    public Vector3 lookAtPosition;
    public float FOVTarget = 60f;
    public float fieldOfView = 60f;
    /// <summary>How far back from a point or a followed bullet the camera stands.</summary>
    public float Distance = 5f;
    float slowmotionLeft;
    float actionLeft;

    public void SlowmotionNow(float timeScale, float duration)
    {
        Time.timeScale = timeScale;
        slowmotionLeft = duration;
    }

    public void Slowmotion(float timeScale, float duration)
    {
        SlowmotionNow(timeScale, duration);
    }

    public void SetPosition(Vector3 point, bool smooth)
    {
        transform.position = point;
    }

    public void SetPositionDistance(Vector3 point, bool smooth)
    {
        transform.position = point - transform.rotation * new Vector3(0f, 0f, Distance);
    }

    public void ActionBullet(float duration)
    {
        InAction = true;
        actionLeft = duration;
    }

    public void SetFOV(float fov, bool now)
    {
        FOVTarget = fov;
        fieldOfView = fov;
    }

    void Update()
    {
        float dt = Time.unscaledDeltaTime;
        if (slowmotionLeft > 0f && (slowmotionLeft -= dt) <= 0f)
            Time.timeScale = 1f;
        if (actionLeft > 0f && (actionLeft -= dt) <= 0f)
            InAction = false;
        if (Follow && ObjectLookAt)
            SetPositionDistance(ObjectLookAt.transform.position, false);
        fieldOfView += (FOVTarget - fieldOfView) * Math.Min(1f, 5f * dt);
    }
}
