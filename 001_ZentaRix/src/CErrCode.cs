/// <summary>
/// C#错误码文件定义
/// </summary>
public class CErrCode
{
	/// <summary>
	/// 常规动作成功
	/// </summary>
	public const int ERR_CommonSucess = 0;
	/// <summary>
	/// 系统错误
	/// </summary>
	public const int ERR_SYS_ERROR = -10001;
	/// <summary>
	/// 内存不足
	/// </summary>
	public const int ERR_SYS_NOT_ENOUGH_MEMORY = -10002;
	/// <summary>
	/// 执行超时
	/// </summary>
	public const int ERR_SYS_TIMEOUT = -10003;
	/// <summary>
	/// 线程错误
	/// </summary>
	public const int ERR_SYS_THREAD_ERROR = -10004;
	/// <summary>
	/// 协程错误
	/// </summary>
	public const int ERR_SYS_COROUTINE_ERROR = -10005;
	/// <summary>
	/// 文字错误
	/// </summary>
	public const int ERR_SYS_TXT_ERROR = -10006;
	/// <summary>
	/// 文字长度错误
	/// </summary>
	public const int ERR_SYS_TXT_LENGTH_ERROR = -10007;
	/// <summary>
	/// 文字太短
	/// </summary>
	public const int ERR_SYS_TXT_LENGTH_TOO_SHORT = -10008;
	/// <summary>
	/// 文字太长
	/// </summary>
	public const int ERR_SYS_TXT_LENGTH_TOO_LONG = -10009;
	/// <summary>
	/// 无效的文字输入
	/// </summary>
	public const int ERR_SYS_TXT_LENGTH_INVALID_CHAR = -10010;
	/// <summary>
	/// 文字为空
	/// </summary>
	public const int ERR_SYS_TXT_IS_EMPTY = -10011;
	/// <summary>
	/// 模块错误
	/// </summary>
	public const int ERR_SYS_MODULE_ERROR = -10012;
	/// <summary>
	/// 模块未找到
	/// </summary>
	public const int ERR_SYS_MODULE_NOT_FOUND = -10013;
	/// <summary>
	/// 活动域错误错误
	/// </summary>
	public const int ERR_ACTIVITY_ERROR = -20000;
	/// <summary>
	/// 人工智能域错误错误
	/// </summary>
	public const int ERR_AI_ERROR = -20100;
	/// <summary>
	/// 路径错误
	/// </summary>
	public const int ERR_AI_PATH_ERROR = -20101;
	/// <summary>
	/// 目的地无法到达
	/// </summary>
	public const int ERR_AI_PATH_CANNOT_ARRIVAL = -20102;
	/// <summary>
	/// 已经到达目的地
	/// </summary>
	public const int ERR_AI_PATH_HAS_ARRIVAL = -20103;
	/// <summary>
	/// 被障碍阻塞
	/// </summary>
	public const int ERR_AI_PATH_HAS_OBST = -20104;
	/// <summary>
	/// 无法移动
	/// </summary>
	public const int ERR_AI_PATH_CANNOT_MOVE = -20105;
	/// <summary>
	/// 动画域错误错误
	/// </summary>
	public const int ERR_ANIMATION_ERROR = -20300;
	/// <summary>
	/// 动画参数错误
	/// </summary>
	public const int ERR_ANIMATION_PARAMETER_ERROR = -20301;
	/// <summary>
	/// 角色域错误错误
	/// </summary>
	public const int ERR_CHARACTER_ERROR = -20400;
	/// <summary>
	/// 衣服配置错误
	/// </summary>
	public const int ERR_CHARACTER_CONFIG_CLOTH_ERROR = -20401;
	/// <summary>
	/// 武器配置错误
	/// </summary>
	public const int ERR_CHARACTER_CONFIG_WEAPON_ERROR = -20402;
	/// <summary>
	/// Npc配置错误
	/// </summary>
	public const int ERR_CHARACTER_CONFIG_NPC_ERROR = -20403;
	/// <summary>
	/// 怪物配置错误
	/// </summary>
	public const int ERR_CHARACTER_CONFIG_OGRE_ERROR = -20404;
	/// <summary>
	/// 非武器物品配置错误
	/// </summary>
	public const int ERR_CHARACTER_CONFIG_ITEM_ERROR = -20405;
	/// <summary>
	/// 动作配置错误
	/// </summary>
	public const int ERR_CHARACTER_CONFIG_ACTION_ERROR = -20406;
	/// <summary>
	/// 角色未找到
	/// </summary>
	public const int ERR_CHARACTER_NOT_FOUND = -20407;
	/// <summary>
	/// 没有明确的选择目标
	/// </summary>
	public const int ERR_CHARACTER_NO_SELECTION = -20408;
	/// <summary>
	/// 拥有太多的对象
	/// </summary>
	public const int ERR_CHARACTER_TOO_MANY_ROLES = -20409;
	/// <summary>
	/// 没有收集任务
	/// </summary>
	public const int ERR_CHARACTER_COLLECT_NOTASK = -20410;
	/// <summary>
	/// 没有收集物品
	/// </summary>
	public const int ERR_CHARACTER_COLLECT_NOITEM = -20411;
	/// <summary>
	/// 加载资源错误
	/// </summary>
	public const int ERR_CHARACTER_LOAD_ASSET_ERROR = -20412;
	/// <summary>
	/// 坐骑域错误错误
	/// </summary>
	public const int ERR_MOUNT_ERROR = -20500;
	/// <summary>
	/// 下坐骑失败
	/// </summary>
	public const int ERR_MOUNT_OFF_ERROR = -20501;
	/// <summary>
	/// 地图不能上坐骑
	/// </summary>
	public const int ERR_MOUNT_MAP_ERROR = -20502;
	/// <summary>
	/// 正在休息
	/// </summary>
	public const int ERR_MOUNT_NO_REST = -20503;
	/// <summary>
	/// 聊天域错误错误
	/// </summary>
	public const int ERR_CHAT_ERROR = -20600;
	/// <summary>
	/// 己方阵容已满
	/// </summary>
	public const int ERR_CHAT_OWNCHANNEL_FULL = -20601;
	/// <summary>
	/// 特效域错误错误
	/// </summary>
	public const int ERR_EFFECT_ERROR = -20700;
	/// <summary>
	/// 特效配置未找到
	/// </summary>
	public const int ERR_EFFECT_CONFIG_NOT_FOUND = -20701;
	/// <summary>
	/// 引导域错误错误
	/// </summary>
	public const int ERR_GUIDANCE_ERROR = -20800;
	/// <summary>
	/// 国际化域错误错误
	/// </summary>
	public const int ERR_INTERNATIONAL_ERROR = -21000;
	/// <summary>
	/// 日志域错误错误
	/// </summary>
	public const int ERR_LOG_ERROR = -21100;
	/// <summary>
	/// 日志类型错误
	/// </summary>
	public const int ERR_LOG_TYPE_ERROR = -21101;
	/// <summary>
	/// 登录域错误错误
	/// </summary>
	public const int ERR_LOGIN_ERROR = -21200;
	/// <summary>
	/// 账号域未开放
	/// </summary>
	public const int ERR_LOGIN_UIDPWD_ERROR = -21201;
	/// <summary>
	/// 角色名错误
	/// </summary>
	public const int ERR_LOGIN_ROLE_NAME_NONE = -21202;
	/// <summary>
	/// GM邮件域错误错误
	/// </summary>
	public const int ERR_MAIL_GM_ERROR = -21300;
	/// <summary>
	/// 没有接收者
	/// </summary>
	public const int ERR_MAIL_NO_RECEIVER = -21301;
	/// <summary>
	/// 没有标题
	/// </summary>
	public const int ERR_MAIL_NO_TITLE = -21302;
	/// <summary>
	/// 不能发送给自己
	/// </summary>
	public const int ERR_MAIL_SENDSELF = -21303;
	/// <summary>
	/// 没有选择邮件
	/// </summary>
	public const int ERR_MAIL_NO_SELECTED_MAIL = -21304;
	/// <summary>
	/// 存在未读邮件
	/// </summary>
	public const int ERR_MAIL_HAVE_UNREAD = -21305;
	/// <summary>
	/// 没有选择物品或金钱
	/// </summary>
	public const int ERR_MAIL_NO_SELECTED_ITEM = -21306;
	/// <summary>
	/// 金钱不够
	/// </summary>
	public const int ERR_MAIL_NOT_ENOUGH_MONEY = -21307;
	/// <summary>
	/// 物品栏位不够
	/// </summary>
	public const int ERR_MAIL_ITEMS_FULL = -21308;
	/// <summary>
	/// 删除未读邮件
	/// </summary>
	public const int ERR_MAIL_DELETE_UNREAD = -21309;
	/// <summary>
	/// 关系域错误错误
	/// </summary>
	public const int ERR_RELATION_ERROR = -21400;
	/// <summary>
	/// 资ource域错误错误
	/// </summary>
	public const int ERR_RESOURCEHOLDER_ERROR = -21500;
	/// <summary>
	/// 奖励域错误错误
	/// </summary>
	public const int ERR_REWARD_ERROR = -21600;
	/// <summary>
	/// 技能域错误错误
	/// </summary>
	public const int ERR_SKILL_ERROR = -21700;
	/// <summary>
	/// 血不足
	/// </summary>
	public const int ERR_SKILL_NOT_ENOUGH_HP = -21701;
	/// <summary>
	/// 魔法值不足
	/// </summary>
	public const int ERR_SKILL_NOT_ENOUGH_MP = -21702;
	/// <summary>
	/// 道具不足
	/// </summary>
	public const int ERR_SKILL_NOT_ENOUGH_ITEM = -21703;
	/// <summary>
	/// 死亡状态
	/// </summary>
	public const int ERR_SKILL_YOU_ARE_DIED = -21704;
	/// <summary>
	/// 操作冷却中
	/// </summary>
	public const int ERR_SKILL_COOL_DOWN = -21705;
	/// <summary>
	/// 新手保护
	/// </summary>
	public const int ERR_SKILL_IN_PROTECTION = -21706;
	/// <summary>
	/// 在中立地图
	/// </summary>
	public const int ERR_SKILL_IN_NEUTRALITY = -21707;
	/// <summary>
	/// 自由杀戮
	/// </summary>
	public const int ERR_SKILL_PK_FREE = -21708;
	/// <summary>
	/// 无法在坐骑上行动
	/// </summary>
	public const int ERR_SKILL_ON_RIDE = -21709;
	/// <summary>
	/// 状态错误
	/// </summary>
	public const int ERR_SKILL_STATE_ERROR = -21710;
	/// <summary>
	/// 目标错误
	/// </summary>
	public const int ERR_SKILL_TARGET_ERROR = -21711;
	/// <summary>
	/// 没有目标
	/// </summary>
	public const int ERR_SKILL_TARGET_NONE = -21712;
	/// <summary>
	/// 目标已经死亡
	/// </summary>
	public const int ERR_SKILL_TARGET_IS_DEAD = -21713;
	/// <summary>
	/// 目标健康
	/// </summary>
	public const int ERR_SKILL_TARGET_IS_LIVING = -21714;
	/// <summary>
	/// 无效目标
	/// </summary>
	public const int ERR_SKILL_TARGET_IS_INVALID = -21715;
	/// <summary>
	/// 目标是敌人
	/// </summary>
	public const int ERR_SKILL_TARGET_IS_ENEMY = -21716;
	/// <summary>
	/// 目标是新手无敌
	/// </summary>
	public const int ERR_SKILL_TARGET_IN_PROTECTION = -21717;
	/// <summary>
	/// 目标是PK自由者
	/// </summary>
	public const int ERR_SKILL_TARGET_PK_FREE = -21718;
	/// <summary>
	/// 目标超出范围
	/// </summary>
	public const int ERR_SKILL_TARGET_NOT_IN_RANGE = -21719;
	/// <summary>
	/// 目标是自己
	/// </summary>
	public const int ERR_SKILL_TARGET_IS_YOURSELF = -21720;
	/// <summary>
	/// 目标属于监护
	/// </summary>
	public const int ERR_SKILL_TARGET_IS_YOUR_SIDE = -21721;
	/// <summary>
	/// 自己的宠物
	/// </summary>
	public const int ERR_SKILL_TARGET_IS_YOUR_BABY = -21722;
	/// <summary>
	/// 目标是Npc
	/// </summary>
	public const int ERR_SKILL_TARGET_IS_NPC = -21723;
	/// <summary>
	/// 武器错误
	/// </summary>
	public const int ERR_SKILL_WEAPON_ERROR = -21724;
	/// <summary>
	/// 没有装备武器
	/// </summary>
	public const int ERR_SKILL_WEAPON_NOT_EQUIP = -21725;
	/// <summary>
	/// 武器不匹配
	/// </summary>
	public const int ERR_SKILL_WEAPON_NOT_MATCH = -21726;
	/// <summary>
	/// 武器已损坏
	/// </summary>
	public const int ERR_SKILL_WEAPON_HAS_MANGLED = -21727;
	/// <summary>
	/// 状态机错误
	/// </summary>
	public const int ERR_STATE_MACHINE_ERROR = -21800;
	/// <summary>
	/// 故事域错误错误
	/// </summary>
	public const int ERR_STORY_ERROR = -21900;
	/// <summary>
	/// 已经剧情已经播放过
	/// </summary>
	public const int ERR_STORY_HAVE_PLAYED = -21901;
	/// <summary>
	/// 资源错误
	/// </summary>
	public const int ERR_STORY_DIALOGE_RES_ERROR = -21902;
	/// <summary>
	/// 表格配置不存在
	/// </summary>
	public const int ERR_STORY_DIALOGE_CFG_ERROR = -21903;
	/// <summary>
	/// 系统或其它错误
	/// </summary>
	public const int ERR_STORY_DIALOGE_UI_ERROR = -21904;
	/// <summary>
	/// 剧情不存在
	/// </summary>
	public const int ERR_STORY_NOT_EXIST = -21905;
	/// <summary>
	/// 对话域错误错误
	/// </summary>
	public const int ERR_BUBBLE_SPEAK_ERROR = -21950;
	/// <summary>
	/// speak to null target
	/// </summary>
	public const int ERR_BUBBLE_SPEAK_NONE = -21951;
	/// <summary>
	/// 任务域错误错误
	/// </summary>
	public const int ERR_TASK_ERROR = -22000;
	/// <summary>
	/// 交易域错误错误
	/// </summary>
	public const int ERR_TRADE_ERROR = -22200;
	/// <summary>
	/// 金钱不够
	/// </summary>
	public const int ERR_TRADE_NOTENOUGHMONEY = -22201;
	/// <summary>
	/// UI域错误错误
	/// </summary>
	public const int ERR_UI_ERROR = -22300;
	/// <summary>
	/// 配置文件未找到
	/// </summary>
	public const int ERR_UI_CONFIG_NOT_FOUND = -22301;
	/// <summary>
	/// 版本域错误错误
	/// </summary>
	public const int ERR_VERSION_ERROR = -22500;
	/// <summary>
	/// 版本过期
	/// </summary>
	public const int ERR_VERSION_VERSION_EXPIRED = -22502;
	/// <summary>
	/// 数据管理器域的错误
	/// </summary>
	public const int ERR_DATA_MANAGER_ERROR = -22600;
	/// <summary>
	/// 网络域错误错误
	/// </summary>
	public const int ERR_NET_ERROR = -22700;
	/// <summary>
	/// 链接错误
	/// </summary>
	public const int ERR_NET_CONNECTION_ERROR = -22701;
	/// <summary>
	/// 网络超时
	/// </summary>
	public const int ERR_NET_TIMEOUT = -22702;
	/// <summary>
	/// IP地址错误
	/// </summary>
	public const int ERR_NET_IP_ERROR = -22703;
	/// <summary>
	/// IP地址绑定错误
	/// </summary>
	public const int ERR_NET_IP_BIND_ERROR = -22704;
	/// <summary>
	/// 服务器启动错误
	/// </summary>
	public const int ERR_NET_SERVER_START_ERROR = -22705;
	/// <summary>
	/// 接收数据错误
	/// </summary>
	public const int ERR_NET_RECV_DATA_ERROR = -22706;
	/// <summary>
	/// 发送数据错误
	/// </summary>
	public const int ERR_NET_SEND_DATA_ERROR = -22707;
	/// <summary>
	/// 太多的链接
	/// </summary>
	public const int ERR_NET_TOO_MANY_CONNECTION = -22708;
	/// <summary>
	/// 网络缓冲区不足
	/// </summary>
	public const int ERR_NET_NOT_ENOUGH_BUFFER = -22709;
	/// <summary>
	/// 链接关闭
	/// </summary>
	public const int ERR_NET_CLOSED = -22711;
	/// <summary>
	/// 链接无效
	/// </summary>
	public const int ERR_NET_INVALID = -22712;
	/// <summary>
	/// PDU错误
	/// </summary>
	public const int ERR_NET_PDU_ERROR = -22713;
	/// <summary>
	/// PDU长度错误
	/// </summary>
	public const int ERR_NET_PDU_LENGTH_ERROR = -22714;
	/// <summary>
	/// PDU解析错误
	/// </summary>
	public const int ERR_NET_PDU_PARSEC_ERROR = -22715;
	/// <summary>
	/// PDU校验错误
	/// </summary>
	public const int ERR_NET_PDU_CHECKSUM_ERROR = -22716;
	/// <summary>
	/// PDU无效协议
	/// </summary>
	public const int ERR_NET_PDU_INVALID_PROTOCOL = -22717;
	/// <summary>
	/// PDU超时
	/// </summary>
	public const int ERR_NET_PDU_TIMEC_OUT = -22718;
	/// <summary>
	/// PDU无效字段
	/// </summary>
	public const int ERR_NET_PDU_INVALID_FIELD = -22719;
	/// <summary>
	/// PDU未知版本
	/// </summary>
	public const int ERR_NET_PDU_UNKNOWN_VERSION = -22720;
	/// <summary>
	/// 资源域错误错误
	/// </summary>
	public const int ERR_ASSET_ERROR = -22900;
	/// <summary>
	/// 文件未找到
	/// </summary>
	public const int ERR_ASSET_FILE_NOT_FOUND = -22901;
	/// <summary>
	/// 文件读写错误
	/// </summary>
	public const int ERR_ASSET_FILE_RW_ERROR = -22902;
	/// <summary>
	/// 磁盘已满
	/// </summary>
	public const int ERR_ASSET_FILE_DISK_FULL = -22903;
	/// <summary>
	/// 加载错误
	/// </summary>
	public const int ERR_ASSET_FILE_LOAD_ERROR = -22904;
	/// <summary>
	/// 路径未找到
	/// </summary>
	public const int ERR_ASSET_PATH_NOT_FOUND = -22905;
	/// <summary>
	/// 创建路径错误
	/// </summary>
	public const int ERR_ASSET_PATH_CREATE_ERROR = -22906;
	/// <summary>
	/// 更改路径错误
	/// </summary>
	public const int ERR_ASSET_PATH_CHANEC_ERROR = -22907;
	/// <summary>
	/// 读取路径错误
	/// </summary>
	public const int ERR_ASSET_PATH_RW_ERROR = -22908;
	/// <summary>
	/// 错误的请求参数
	/// </summary>
	public const int ERR_ASSET_PARAMETER_NULL = -22909;
	/// <summary>
	/// 未找到请求的加载方式
	/// </summary>
	public const int ERR_ASSET_LOAD_STYLE_NOT_FOUND = -22910;
	/// <summary>
	/// 请求加载的对象为空
	/// </summary>
	public const int ERR_ASSET_LOADED_OBJECT_NOT_FOUND = -22911;
	/// <summary>
	/// 按键操作域错误
	/// </summary>
	public const int ERR_CONTROL_ERROR = -23000;
	/// <summary>
	/// 场景域错误错误
	/// </summary>
	public const int ERR_SCENE_ERROR = -23100;
	/// <summary>
	/// 场景未找到
	/// </summary>
	public const int ERR_SCENE_NOT_FOUND = -23101;
	/// <summary>
	/// 场景配置未找到
	/// </summary>
	public const int ERR_SCENE_CONFIG_NOT_FOUND = -23102;
	/// <summary>
	/// 场景配置列表错误
	/// </summary>
	public const int ERR_SCENE_CONFIG_LIST_ERROR = -23103;
	/// <summary>
	/// 场景配置Npc字段未找到
	/// </summary>
	public const int ERR_SCENE_CONFIG_LIST_NPC_NOT_FOUND = -23104;
	/// <summary>
	/// 场景配置配件字段未找到
	/// </summary>
	public const int ERR_SCENE_CONFIG_LIST_OGRE_NOT_FOUND = -23105;
	/// <summary>
	/// 场景配置传送门字段未找到
	/// </summary>
	public const int ERR_SCENE_CONFIG_LIST_TELEPORT_NOT_FOUND = -23106;
	/// <summary>
	/// 设置域错误
	/// </summary>
	public const int ERR_SETTING_CHANGE_CAMERA_VIEW = -23200;
	/// <summary>
	/// 设置域错误
	/// </summary>
	public const int ERR_SETTING_CHANGE_PLAYER_COUNT = -23201;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_AI_NO_PET = -23300;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_AI_RIDE_MOUNT = -23301;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_AI_DEAD = -23302;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_AI_RELIVE = -23303;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_AI_TRANSMIT_AI = -23304;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_AI_ATTACK_AI = -23305;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_AI_RUN_AFTER_AI = -23306;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_AI_FOLLOW_AI = -23307;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_AI_PATROL_AI = -23308;
	/// <summary>
	/// 宠物景象无效
	/// </summary>
	public const int ERR_PET_AI_UN_VALID = -23309;
	/// <summary>
	/// 宠物无法发动进攻
	/// </summary>
	public const int ERR_PET_AI_NO_ATTACK_TARGET = -23310;
	/// <summary>
	/// 宠物无法发动进攻
	/// </summary>
	public const int ERR_PET_AI_NO_SKILL_MAIN_BODY = -23311;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_GUARD_NO_GUARD_PET = -23332;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_GUARD_NO_TIMES = -23333;
	/// <summary>
	/// 宠物域错误
	/// </summary>
	public const int ERR_PET_GUARD_NOT_SELECT = -23334;
	/// <summary>
	/// 不能释放宠物
	/// </summary>
	public const int ERR_PET_ACTIVE_PET_CAN_NOT_FREE = -23335;
	/// <summary>
	/// 不能释放监护宠物
	/// </summary>
	public const int ERR_PET_GUARD_PET_CAN_NOT_FREE = -23336;
	/// <summary>
	/// 不能释放监护宠物
	/// </summary>
	public const int ERR_PET_No_Pet = -23337;
	/// <summary>
	/// 不能释放监护宠物
	/// </summary>
	public const int ERR_PET_No_Fight_Pet = -23338;
	/// <summary>
	/// 不能释放监护宠物
	/// </summary>
	public const int ERR_PET_No_Formation_Pet = -23339;
	/// <summary>
	/// 不能释放监护宠物
	/// </summary>
	public const int ERR_PET_Have_Borrow_Pet = -23340;
	/// <summary>
	/// 积分不足
	/// </summary>
	public const int ERR_PET_NOTENOUGH_JIFEN = -23341;
	/// <summary>
	/// 防沉迷不能操作
	/// </summary>
	public const int ERR_PET_ROBOT_NOTE = -23342;
	/// <summary>
	/// 该功能正在开发中，敬请期待
	/// </summary>
	public const int ERR_CANNOT_SUPPORT_ERROR = -23400;
	/// <summary>
	/// 死亡状态无法使用物品
	/// </summary>
	public const int ERR_DEAD_USE_ITEM = -23500;
	/// <summary>
	/// 该物品没有回收价值
	/// </summary>
	public const int ERR_NO_RESIGN_ITEM = -23501;
	/// <summary>
	/// 使用物品
	/// </summary>
	public const int MSG_USE_ITEM = -23502;
	/// <summary>
	/// 等待抽奖状态不能进场景
	/// </summary>
	public const int MSG_WAIT_LOTTERY = -23503;
	/// <summary>
	/// 帮派域的错误
	/// </summary>
	public const int ERR_GUILD_NO_GUILD = -23600;
	/// <summary>
	/// 输入非法
	/// </summary>
	public const int ERR_SOULSTAR_INVALID_INPUT = -23700;
	/// <summary>
	/// 选择非法
	/// </summary>
	public const int ERR_SOULSTAR_INVALID_SELECTION = -23701;
	/// <summary>
	/// 选择的魂石已锁定
	/// </summary>
	public const int ERR_SOULSTAR_LOCKED_ITEM_CLICKED = -23702;
}
