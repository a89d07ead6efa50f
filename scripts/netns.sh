# Sourced by the start scripts: the network namespace $POS_NETNS (default "pos") with only loopback
# up, which the server, the terminal and the platform's stand-in share (root needed).
POS_NETNS=${POS_NETNS:-pos}
ip netns list | grep -qw "$POS_NETNS" || ip netns add "$POS_NETNS"
ip netns exec "$POS_NETNS" ip link set lo up
