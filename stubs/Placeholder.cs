namespace UnityEngine { public class Placeholder {} }
