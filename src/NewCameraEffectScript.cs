/// <summary>
/// Drives ActionCam through the stages of a bullet's flight by overriding the preset's hooks. Each
/// hook returns without calling the base method when ActionCam is unset. Shoot makes the camera
/// follow and look at the bullet from its position, sets a field-of-view target of 20 and calls
/// SlowmotionNow(0.1, 4). FirstDetected sets a 50 target and gentler slow motion only while the
/// camera is not InAction. TargetDetected stops following, aims at the hit point, deepens slow
/// motion to 0.02 and starts ActionBullet. TargetHited repositions near the point only if the
/// camera is not Detected, slows to 0.01 and clears the follow and look targets.
/// </summary>
public class NewCameraEffectScript : AS_ActionPreset
{

    public float ZoomMulti = 1;

    public override void Shoot(UnityEngine.GameObject bullet)
    {
        UnityEngine.Debug.LogError("Shoot");
        if (!ActionCam)
        {
            return;
        }
        ActionCam.Follow = true;
        ActionCam.FOVTarget = 20f;
        ActionCam.SlowmotionNow(0.1f, 4f);
        ActionCam.ObjectLookAt = bullet;
        ActionCam.InAction = false;
        ActionCam.SetPosition(bullet.transform.position, false);
        base.Shoot(bullet);
    }

    public override void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, UnityEngine.Vector3 point)
    {
        if (!ActionCam)
        {
            return;
        }
        if (!ActionCam.InAction)
        {
            ActionCam.Slowmotion(0.5f, 1f);
            ActionCam.FOVTarget = 50f;
        }
        UnityEngine.Debug.LogError("FirstDetected");
        base.FirstDetected(bullet, target, point);
    }

    public override void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, UnityEngine.Vector3 point)
    {
        UnityEngine.Debug.LogError("TargetDetected");
        if (!ActionCam)
        {
            return;
        }
        ActionCam.lookAtPosition = point;
        ActionCam.Follow = false;
        ActionCam.SlowmotionNow(0.02f, 3f);
        ActionCam.SetPositionDistance(point, false);
        ActionCam.ActionBullet(3f);
        ActionCam.SetFOV(50f, true);
        base.TargetDetected(bullet, target, point);
    }

    public override void TargetHited(AS_Bullet bullet, AS_BulletHiter target, UnityEngine.Vector3 point)
    {
        UnityEngine.Debug.LogError("TargetHited");
        if (!ActionCam)
        {
            return;
        }
        if (!ActionCam.Detected)
        {
            ActionCam.SetPositionDistance(point, false);
        }
        ActionCam.ActionBullet(3f);
        ActionCam.SlowmotionNow(0.01f, 3f);
        ActionCam.ObjectFollowing = null;
        ActionCam.Follow = false;
        ActionCam.ObjectLookAt = null;
        base.TargetHited(bullet, target, point);
    }
}
