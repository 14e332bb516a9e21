/*
 * Shows a map's weather particle effect attached to the main camera. Init registers handlers for
 * scene-load-end and weather-cancel events, and the scene-load handler checks the sky-effect
 * quality setting before calling AddWeather. AddWeather reads the current map's config and either
 * always shows the configured weather or, for random maps, shows it only on a roll. A random
 * weather also schedules a cancel event whose handler calls Reset. Only one particle is held at a
 * time, because every new particle and every stop goes through Reset first.
 */
using Common;
using ZentaRix;
using System;
using UnityEngine;

using Ixlelia.Common;
namespace FenteDex
{
    class WeatherManager : Singleton<WeatherManager>
    {
        /// <summary>
        /// Bounds for random weather lifetime; with the 0.3 roll ceiling the computed lifetime
        /// spans 300 to 840.
        /// </summary>
        private const int MINALIVETIME = 300;
        private const int MAXALIVETIME = 1800;
        // 粒子
        private ParticleInstance weatherParticle;

        // 事件
        private ClientEvent weatherStopEvent;


        //位置
        private Vector3 tempPos;

        public void Init()
        {
            Reset();

            // Removing before adding keeps a repeated Init from registering each handler twice.
            Singleton<ClientEventManager>.Instance.RemoveProcessFunction(GameEventID.GELoadSceneEnd, OnSceneLoadDone);
            Singleton<ClientEventManager>.Instance.RemoveProcessFunction(GameEventID.GECancleWeather, OnWeatherStop);


            Singleton<ClientEventManager>.Instance.AddProcessFunction(GameEventID.GELoadSceneEnd, OnSceneLoadDone);
            Singleton<ClientEventManager>.Instance.AddProcessFunction(GameEventID.GECancleWeather, OnWeatherStop);


        }


        private void OnSceneLoadDone(ClientEvent eve)
        {

            // Weather is skipped entirely when the hardware quality profile disables sky effects.
            if (!HardWareQuality.GetCurSysQualityInfo().mSkyEffectLevel)
            {
                return;
            }
            ushort mapId = Singleton<GameClient>.GetInstance().MapID;
            AddWeather(mapId);

        }




        public void AddWeather(ushort mapId)
        {
            if (Camera.main == null)
            {
                return;
            }
            PBGameMapConfig mapCfg = Singleton<CMapManager>.GetInstance().GetMapConfig(Singleton<GameClient>.GetInstance().MapID);
            if (mapCfg == null || string.IsNullOrEmpty(mapCfg.weather_name))
            {
                return;
            }
            // The pending cancel event is removed before any new weather decision is made.
            if (null != weatherStopEvent)//地图切换时移除上张地图留下的定时事件
            {
                Singleton<ClientEventManager>.GetInstance().RemoveEvent(weatherStopEvent);
            }
            if (mapCfg.is_weather_random)//是否使用了随机值来控制
            {
                float seed = UnityEngine.Random.value;
                // Weather appears in about 30% of loads; the same seed sets its lifetime, e.g.
                // seed 0.2 gives 300 + (int)(0.2*1800) = 660.
                if (seed <= 0.3f)//小于一定几率的预设下产生随机天气  产生天气的随机时间和消失的随机时间
                {
                    CreateWeatherParticle(mapCfg.weather_name);
                    int weatherAliveTime = MINALIVETIME + (int)(seed * MAXALIVETIME);
                    // When this event fires, OnWeatherStop runs and clears the particle.
                    weatherStopEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECancleWeather);
                    if (null != weatherStopEvent)
                    {
                        weatherStopEvent.SetTimeLapse(weatherAliveTime);//设置多久回调
                    }
                    if (null != weatherParticle)
                    {
                        weatherParticle.Play();
                    }

                }
            }
            else//原有做法 读取地图配置文件配置的天气名称
            {
                // No cancel event is scheduled here, so this weather lasts until the next Reset.
                CreateWeatherParticle(mapCfg.weather_name);
            }
        }



        private void CreateWeatherParticle(string particleName)
        {
            // Clearing first keeps only one weather particle alive.
            Reset();

            tempPos.Set(0, 0.1f, 0);

            weatherParticle = Singleton<ParticleManager>.GetInstance().CreateParticleInstance(
                particleName, tempPos, 16, false, EParticleType.Unknown, true);

            if (null != weatherParticle && Camera.main != null)
            {
                // Parenting to the camera makes the effect follow the view, so the small offset is
                // relative to the camera.
                weatherParticle.Parent(Camera.main.transform);
                weatherParticle.Play();
            }
        }

        public void OnWeatherStop(ClientEvent eve)
        {
            Reset();
        }

        private void Reset()
        {
            if (null != weatherParticle)
            {
                weatherParticle.Stop();
                // The stopped instance is handed back to the particle manager, and the field is
                // nulled so a second Reset does nothing.
                Singleton<ParticleManager>.GetInstance().AddFX(weatherParticle, 0);
                weatherParticle = null;
            }
        }
    }
}
