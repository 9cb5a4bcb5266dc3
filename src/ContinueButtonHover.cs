/*
 * Tracks whether the pointer is over this UI object, using the event system's enter and exit
 * callbacks.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace ContinueGame
{
    internal sealed class ContinueButtonHover : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        internal bool IsHovered { get; private set; }

        public void OnPointerEnter(PointerEventData eventData)
        {
            IsHovered = true;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            IsHovered = false;
        }

        /// <summary>
        /// Reset on disable so a disabled object never keeps reporting itself as hovered.
        /// </summary>
        private void OnDisable()
        {
            IsHovered = false;
        }
    }
}
