# Sourced by the start scripts: the network namespace "pos" with only loopback up, which the
# server, the terminal and the platform's stand-in share (root needed).
ip netns list | grep -qw pos || ip netns add pos
ip netns exec pos ip link set lo up
