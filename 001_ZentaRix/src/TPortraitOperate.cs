/*
 * Portrait operations 0 to 2; enMaxCount (3) counts them.
 */
using T3Network;

public enum TPortraitOperate
{
    enUploadFromCamera = 0,         //相机上传
    enUploadFromPhoto = 1,          //手机相册上传
    enDeletePortrait = 2,           //删除头像
    enMaxCount,
}
