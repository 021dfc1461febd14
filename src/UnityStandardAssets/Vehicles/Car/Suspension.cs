/*
 * Makes this object follow its wheel's suspension travel. Each frame it sits at its starting local
 * position plus the wheel's offset from the wheel's starting local position.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class Suspension : MonoBehaviour
    {
        public GameObject wheel;
        private Vector3 m_TargetOriginalPosition;
        private Vector3 m_Origin;

        private void Start()
        {
            m_TargetOriginalPosition = wheel.transform.localPosition;
            m_Origin = transform.localPosition;
        }

        // Update is called once per frame
        private void Update()
        {
            // E.g. if the wheel has dropped 0.1 on y since Start, this object also sits 0.1 lower.
            transform.localPosition = m_Origin + (wheel.transform.localPosition - m_TargetOriginalPosition);
        }
    }
}
